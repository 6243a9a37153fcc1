/*
 * Parses HEX record lines that start with a colon into DumpData. LmFile calls AnalyzeLine once per
 * non-empty line; each line is decoded to bytes, its length and checksum are checked, and the type
 * byte picks a handler. Type 02 records set a segment base that later data records add to their
 * 16-bit offset, so record order in the file matters.
 */
using System;

namespace LmDump
{
    /// <summary>
    /// Hexファイルを扱うクラス
    /// </summary>
    class HexFile : LmFile
    {
        /// <summary>
        /// Starts at zero and is read during the base constructor's Analyze call, since parsing
        /// runs before any HexFile constructor body.
        /// </summary>
        private uint m_SegmentAddress;

        /// <summary>
        /// HexFileクラスの新しいインスタンスを初期化する
        /// </summary>
        /// <param name="fileName">LMファイル名</param>
        /// <exception cref="System.IO.IOException">ファイルの入出力エラー</exception>
        /// <exception cref="System.IO.FileNotFoundException">指定されたファイルが見つからない</exception>
        public HexFile(string fileName) : base(fileName) { }

        /// <summary>
        /// Hexファイルの行を解析する
        /// </summary>
        /// <param name="line">Hexファイルの行</param>
        protected override void AnalyzeLine(string line)
        {
            // Eleven characters are the colon plus ten hex digits: length, two address bytes, type
            // and checksum with no data. Other lines raise LmDumpNotSupportedException, which
            // Analyze does not wrap with a line number.
            if( (line.Length < 11) || (line.Substring(0, 1) != ":") )
            {
                throw new LmDumpNotSupportedException();
            }

            byte[] record = ConvertByteArray(line.Substring(1));
            int recordLen = record[0];
            // Five bytes are overhead, so a record declaring 3 data bytes must decode to 8 bytes.
            if(recordLen != record.Length - 5)
            {
                throw new LmDumpInvalidFormatException("レコード長が異常です。");
            }

            SumCheck(record);
            // Drops the checksum byte; handlers get length, address, type and data.
            byte[] b = new byte[record.Length - 1];
            Array.Copy(record, 0, b, 0, record.Length - 1);

            switch (record[3])
            {
                case 0x00: DataRecord(b); break;
                case 0x01: EndOfFileRecord(b); break;
                case 0x02: ExtendedSegmentAddressRecord(b); break;
                case 0x03: StartSegmentAddressRecord(b); break;
                case 0x04: ExtendedLinearAddressRecord(b); break;
                case 0x05: StartLinearAddressRecord(b); break;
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
                // byte addition wraps modulo 256; a valid record, checksum included, sums to zero.
                b += c;
            }
            if (b != 0)
            {
                throw new LmDumpInvalidFormatException("チェックサムエラー");
            }
        }

        /// <summary>
        /// データレコードを処理する
        /// </summary>
        /// <param name="record">レコード</param>
        private void DataRecord(byte[] record)
        {
            if (record[0] != record.Length - 4)
            {
                throw new LmDumpInvalidFormatException("データ長が不正です。");
            }

            // Big-endian offset: address bytes 0x01 0x20 give 0x0120.
            uint offsetAddress = (uint)(record[1] << 8) + record[2];
            // With a segment base of 0x12340 from a type 02 record, offset 0x0010 lands at
            // 0x12350.
            uint address = m_SegmentAddress + offsetAddress;
            byte[] data = new byte[record[0]];
            // Data starts after the length, the two address bytes and the type.
            Array.Copy(record, 4, data, 0, data.Length);
            m_DumpData.AddData(address, data);
        }

        /// <summary>
        /// エンドオブファイルレコードを処理する
        /// </summary>
        /// <param name="record">レコード</param>
        private void EndOfFileRecord(byte[] record)
        {

        }

        /// <summary>
        /// 拡張セグメントアドレスレコードを処理する
        /// </summary>
        /// <param name="record">レコード</param>
        private void ExtendedSegmentAddressRecord(byte[] record)
        {
            if (record[0] != 0x02)
            {
                throw new LmDumpInvalidFormatException("拡張セグメントアドレスレコードのデータ長がサポート外の値です。");
            }

            // The two data bytes form a paragraph number shifted left four bits: 0x1234 becomes
            // base 0x12340.
            m_SegmentAddress = (uint)((record[4] << 8) + record[5]) << 4;
        }

        /// <summary>
        /// スタートセグメントアドレスレコードを処理する
        /// </summary>
        /// <param name="record">レコード</param>
        private void StartSegmentAddressRecord(byte[] record)
        {

        }

        /// <summary>
        /// 拡張リニアアドレスレコードを処理する
        /// </summary>
        /// <param name="record">レコード</param>
        private void ExtendedLinearAddressRecord(byte[] record)
        {
            throw new LmDumpInvalidFormatException("レコードタイプ04:拡張リニアセグメントアドレスレコードは未対応です。");
        }

        /// <summary>
        /// スタートリニアアドレスレコードを処理する
        /// </summary>
        /// <param name="record">レコード</param>
        private void StartLinearAddressRecord(byte[] record)
        {
            throw new LmDumpInvalidFormatException("レコードタイプ05:スタートリニアアドレスレコードは未対応です。");
        }
    }
}
