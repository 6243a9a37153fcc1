/*
 * Base for line-based load-module readers: the constructor reads the whole file at once, trims
 * each line and hands it to the subclass's AnalyzeLine, which stores decoded bytes in m_DumpData.
 * Subclasses use ConvertByteArray to turn hex text into bytes and CombineByteArray to build
 * addresses.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace LmDump
{
    /// <summary>
    /// LMファイルを表す基底クラス
    /// </summary>
    /// <remarks>
    /// サブクラスとして、Motファイル、Hexファイル等を作成します。
    /// </remarks>
    class LmFile
    {
        protected string m_FileName;
        /// <summary>
        /// Filled by the subclass during construction and completed by AddEnd once every line is
        /// read.
        /// </summary>
        protected DumpData m_DumpData;
        public DumpData DumpData
        {
            get { return m_DumpData; }
        }

        /// <summary>
        /// LmFileクラスの新しいインスタンスを初期化する
        /// </summary>
        /// <param name="fileName">LMファイル名</param>
        /// <exception cref="System.IO.IOException">ファイルの入出力エラー</exception>
        /// <exception cref="System.IO.FileNotFoundException">指定されたファイルが見つからない</exception>
        public LmFile(string fileName)
        {
            m_FileName = fileName;
            m_DumpData = new DumpData();
            // Runs the virtual AnalyzeLine from inside the constructor, so any parse error escapes
            // the constructor and no object is returned.
            Analyze();
        }

        /// <summary>
        /// LMファイルを解析してDumpDataにデータを格納する
        /// </summary>
        protected void Analyze()
        {
            using (StreamReader sr = new StreamReader(m_FileName, Encoding.GetEncoding("Shift_JIS")))
            {
                int lineNum = 1;
                string line;
                try
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Removes trailing whitespace so lines ending in spaces or tabs still
                        // parse.
                        line = Regex.Replace(line, @"\s+$", "");  //非表示コード等削除
                        // Blank lines are skipped but still counted, so error messages keep the
                        // file's own line numbers.
                        if (line == "") { lineNum++; continue; }
                        AnalyzeLine(line);
                        lineNum++;
                    }
                }
                catch (LmDumpInvalidFormatException ex)
                {
                    // Prefixes the file name and 1-based line, such as sample.mot(12), to the
                    // message; other exception types pass through unchanged.
                    throw new LmDumpInvalidFormatException(m_FileName + "(" + lineNum + ")" + Environment.NewLine + ex.Message);
                }
                // Reached only when every line parsed without an exception.
                m_DumpData.AddEnd();
            }
        }

        /// <summary>
        /// LMファイルの行を解析する（サブクラスで実装する）
        /// </summary>
        /// <param name="line">LMファイルの行</param>
        protected virtual void AnalyzeLine(string line)
        {
            throw new LmDumpNotAvailableException("仮想関数が呼び出されました。");
        }

        /// <summary>
        /// 文字列型の数値をバイト配列に変換する
        /// </summary>
        /// <param name="data">文字列型の数値</param>
        /// <returns>バイト配列</returns>
        protected byte[] ConvertByteArray(string data)
        {
            if (data.Length <= 0)
            {
                throw new LmDumpInvalidFormatException("データがありません。");
            }

            // Each byte needs two hex digits, so 1A2 is rejected while 1A2B gives 0x1A, 0x2B.
            if ((data.Length % 2) != 0)
            {
                throw new LmDumpInvalidFormatException("文字列長が奇数です。");
            }

            int byteLen = data.Length / 2;
            byte[] byteArray = new byte[byteLen];

            for (int i = 0; i < byteLen; i++)
            {
                string hex = data.Substring(i * 2, 2);
                try
                {
                    byteArray[i] = byte.Parse(hex, System.Globalization.NumberStyles.HexNumber);
                }
                catch (FormatException)
                {
                    throw new LmDumpInvalidFormatException("数値への変換に失敗しました。" + Environment.NewLine +
                                                           "不正な文字が無いかを確認してください。");
                }
            }

            return byteArray;
        }

        /// <summary>
        /// バイト配列を結合する
        /// </summary>
        /// <param name="data">バイト配列</param>
        /// <param name="start">開始位置</param>
        /// <param name="len">結合するバイト数</param>
        /// <returns>uint値</returns>
        protected uint CombineByteArray(byte[] data, int start, int len)
        {
            // Four bytes is the most a uint can hold.
            if (len > 4)
            {
                throw new LmDumpInvalidFormatException("結合データ長が不正です。");
            }

            string s = "";

            // Bytes are joined most significant first: 0x12 0x34 0x56 gives 0x123456. With len 0
            // the string stays empty and uint.Parse throws FormatException, which is not wrapped.
            while (len-- > 0)
            {
                s += data[start++].ToString("X2");
            }

            return uint.Parse(s, System.Globalization.NumberStyles.HexNumber);
        }
    }
}
