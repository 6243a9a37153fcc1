/*
 * Parses S-record lines into DumpData. Each line is checked for length and checksum, stripped of
 * its count and checksum bytes, and routed by the digit after the S. S1, S2 and S3 carry data with
 * 2, 3 and 4 byte addresses, while the other types are accepted and ignored.
 */
using System;

namespace LmDump
{
    /// <summary>
    /// Motファイルを扱うクラス
    /// </summary>
    class MotFile : LmFile
    {
        /// <summary>
        /// MotFileクラスの新しいインスタンスを初期化する
        /// </summary>
        /// <param name="fileName">LMファイル名</param>
        /// <exception cref="System.IO.IOException">ファイルの入出力エラー</exception>
        /// <exception cref="System.IO.FileNotFoundException">指定されたファイルが見つからない</exception>
        public MotFile(string fileName) : base(fileName){}

        /// <summary>
        /// Motファイルの行を解析する（LmFileメソッドの実装）
        /// </summary>
        /// <param name="line">Motファイルの行</param>
        protected override void AnalyzeLine(string line)
        {
            // Six characters are the S, a type digit, and the count and checksum bytes; lines not
            // starting with S raise LmDumpNotSupportedException.
            if ((line.Length < 6) || (line.Substring(0, 1) != "S"))
            {
                throw new LmDumpNotSupportedException();
            }

            // Skips the S and type digit, so the first decoded byte is the count.
            byte[] record = ConvertByteArray( line.Substring(2) );
            int recordLen = record[0];
            // The count covers address, data and checksum, so a count of 5 needs 6 decoded bytes.
            if (recordLen != record.Length - 1)
            {
                throw new LmDumpInvalidFormatException("レコード長が異常です。");
            }

            SumCheck(record);
            byte[] b = new byte[record.Length - 2];
            // Keeps only address and data, dropping the count and the trailing checksum.
            Array.Copy(record, 1, b, 0, record.Length - 2);

            switch (line.Substring(1, 1))
            {
                case "0": RecordTypeS0(b); break;
                case "1": RecordTypeS1(b); break;
                case "2": RecordTypeS2(b); break;
                case "3": RecordTypeS3(b); break;
                case "4": RecordTypeS4(b); break;
                case "5": RecordTypeS5(b); break;
                case "6": RecordTypeS6(b); break;
                case "7": RecordTypeS7(b); break;
                case "8": RecordTypeS8(b); break;
                case "9": RecordTypeS9(b); break;
                default: throw new LmDumpInvalidFormatException("レコードタイプが無効です");
            }
        }

        /// <summary>
        /// チェックサム値の確認を行う
        /// </summary>
        /// <param name="record">レコード</param>
        private void SumCheck(byte[] record)
        {
            byte b = 0;
            foreach (byte c in record)
            {
                // The sum wraps modulo 256; count, address, data and checksum together must give
                // 0xFF, as the S-record ones' complement checksum produces.
                b += c;
            }
            if (b != 0xff)
            {
                throw new LmDumpInvalidFormatException("チェックサムエラー");
            }
        }

        /// <summary>
        /// レコードタイプS０を処理する
        /// </summary>
        /// <param name="record">レコード</param>
        private void RecordTypeS0(byte[] record)
        {

        }

        /// <summary>
        /// データレコードを処理する
        /// </summary>
        /// <param name="record">レコード</param>
        private void DataRecord(byte[] record, int type)
        {
            // S1 has type 1 and a 2-byte address, so the width is type plus one, up to 4 for S3.
            int addressLen = type + 1;
            // For S1 bytes 0x10 0x00 0xAA 0xBB the address is 0x1000 and the data is 0xAA 0xBB.
            uint address = CombineByteArray(record, 0, addressLen);
            byte[] data = new byte[record.Length - addressLen];
            Array.Copy(record, addressLen, data, 0, data.Length);
            m_DumpData.AddData(address, data);
        }

        /// <summary>
        /// レコードタイプS１を処理する
        /// </summary>
        /// <param name="record">レコード</param>
        private void RecordTypeS1(byte[] record)
        {
            DataRecord(record, 1);
        }

        /// <summary>
        /// レコードタイプS２を処理する
        /// </summary>
        /// <param name="record">レコード</param>
        private void RecordTypeS2(byte[] record)
        {
            DataRecord(record, 2);
        }

        /// <summary>
        /// レコードタイプS３を処理する
        /// </summary>
        /// <param name="record">レコード</param>
        private void RecordTypeS3(byte[] record)
        {
            DataRecord(record, 3);
        }

        /// <summary>
        /// S4 to S9, like S0, pass the checks above and add nothing to DumpData.
        /// </summary>
        private void RecordTypeS4(byte[] record)
        {
            
        }

        private void RecordTypeS5(byte[] record)
        {

        }

        private void RecordTypeS6(byte[] record)
        {

        }

        private void RecordTypeS7(byte[] record)
        {

        }

        private void RecordTypeS8(byte[] record)
        {

        }

        private void RecordTypeS9(byte[] record)
        {

        }

    }
}
