/*
 * Turns parsed records into a text dump file: one line per record with an eight-digit hex address,
 * the bytes in two-digit hex and, when enabled, an ASCII column. Formatting choices come from the
 * static settings in Common, and gaps between records can be marked with a "blank" line giving the
 * missing address range.
 */
using System;
using System.Text;
using System.IO;

namespace LmDump
{
    /// <summary>
    /// ダンプを出力するクラス
    /// </summary>
    class DumpWriter
    {
        /// <summary>
        /// Supplies the records to print; it is only read here, never changed.
        /// </summary>
        private DumpData m_DumpData;

        /// <summary>
        /// DumpWriterクラスの新しい機能を持つインスタンスを初期化する
        /// </summary>
        /// <param name="dumpData">データ位置と出力する各バイト値を格納したDumpDataクラスのインスタンス。
        /// 各レコードはアドレスの昇順であること</param>
        public DumpWriter(DumpData dumpData)
        {
            m_DumpData = dumpData;
        }
        /// <summary>
        /// DumpDataクラスのインスタンスの値を元にダンプファイルを作成する
        /// </summary>
        /// <param name="fileName">ダンプファイル名</param>
        /// <exception cref="System.IO.IOException">ファイルの入出力エラー</exception>
        /// <exception cref="System.IO.FileNotFoundException">指定されたファイルが見つからない</exception>
        /// <exception cref="LmDump.LmDumpGenerateException">ファイルの書き込みにエラーが発生</exception>
        public virtual void Write(string fileName)
        {
            // x8 pads the address to eight digits, so 0x1A2B prints as 00001a2b; X8 and X2 give
            // upper case instead.
            string addressFormat = "x8";
            string dataFormat = "x2";
            if (Common.UpperCase)
            {
                addressFormat = "X8";
                dataFormat = "X2";
            }

            try
            {
                using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    // Starting at the largest uint means the first record can never be treated as
                    // following a gap.
                    uint blankEndAddr = UInt32.MaxValue;

                    foreach (DumpRecord record in m_DumpData.DumpRecords)
                    {
                        #region ブランク処理
                        //ブランク出力を処理
                        if (Common.Blank == Common.BLANK_ADDR_ENABLE)
                        {
                            if (record.Address > blankEndAddr)
                            {
                                // A difference of exactly 16 means the next row follows directly;
                                // only a larger step is a gap. With rows at 0x1000 and 0x1100 the
                                // line reads blank 00001010 - 000010ff.
                                if ((record.Address - blankEndAddr) > 16)
                                {
                                    // The gap starts one 16-byte row after the previous record's
                                    // address.
                                    uint blankBeginAddr = blankEndAddr + 16;
                                        blankEndAddr = record.Address - 1;

                                    sw.WriteLine();
                                    sw.WriteLine(
                                        "blank " +
                                        blankBeginAddr.ToString(addressFormat)
                                        + " - " +
                                        blankEndAddr.ToString(addressFormat)
                                        );

                                    sw.WriteLine();
                                }
                            }

                            // Overwrites the value set above, so the next comparison always uses
                            // this record's address.
                            blankEndAddr = record.Address;
                        }
                        #endregion
                        #region ダンプ出力
                        //ダンプ出力
                        sw.Write(record.Address.ToString(addressFormat) + " ");

                        // Null entries print as Common.BlankString instead of a hex value.
                        foreach (byte? b in record.ByteData)
                        {
                            if (b != null)
                            {
                                sw.Write(" " + b.Value.ToString(dataFormat));
                            }
                            else //nullを処理
                            {
                                sw.Write(" " + Common.BlankString);
                            }
                        }
                        #endregion
                        #region テキスト出力
                        //テキスト出力
                        if (Common.TextOut)
                        {
                            sw.Write("  ");
                            foreach (byte? b in record.ByteData)
                            {
                                char c;
                                if (b == null)
                                {
                                    c = '.';
                                }
                                else if ((b < 0x20) || (b > 0x7e))
                                {
                                    // Control codes below 0x20 and bytes from 0x7F up print as a
                                    // dot, so line breaks and non-ASCII bytes never reach the text
                                    // column.
                                    c = '.';
                                }
                                else
                                {
                                    // Printable ASCII 0x20 to 0x7E maps directly to its character,
                                    // for example 0x41 to A.
                                    c = (char)b;
                                }

                                sw.Write(c);
                            }
                        }
                        #endregion
                        sw.Write(Environment.NewLine);
                    }
                }
            }
            catch
            {
                // Any failure inside the try, including errors opening the file, becomes an
                // LmDumpGenerateException naming the file; the original exception is not attached.
                throw new LmDumpGenerateException(
                            "ファイルの書き込みに失敗しました。" + Environment.NewLine +
                            "下記ファイルが書き込み可能かを確認してください。" + Environment.NewLine +
                            fileName
                            );
            }
        }
    }
}
