/*
 * Collects bytes written at any address into 16-byte rows keyed by the row-aligned address,
 * leaving bytes never written as null, and enumerates those rows in ascending address order.
 * AddEnd must follow the last AddData call to compute the covered range.
 */
namespace LmDump
{
using System.Collections.Generic;

/// <summary>
/// ダンプデータ格納クラス
/// </summary>
internal class DumpData
{
    private SortedList<uint, byte?[]> m_Memory = new SortedList<uint, byte?[]>();
    private uint m_StartAddress;
    private uint m_EndAddress;
    private uint m_Size;

    public IEnumerable<DumpRecord> DumpRecords
    {
        get
        {
            foreach (uint addr in m_Memory.Keys)
            {
                byte?[] data = m_Memory[addr];
                // Each record holds the row array itself rather than a copy, so later AddData
                // calls show through it.
                yield return new DumpRecord(addr, data);
            }
        }
    }

    #region メソッド

    public void AddData(uint address, byte[] inputData)
    {
        for (uint i = 0; i < inputData.Length; i++)
        {
            uint byteAddress = address + i;
            // Masking off the low four bits gives the row key, and the remainder gives the slot:
            // byte address 0x1005 goes to row 0x1000, slot 5.
            uint baseAddress = byteAddress & 0xFFFFFFF0;
            uint indexOffset = byteAddress & 0x0F;

            if (m_Memory.ContainsKey(baseAddress) == false)
            {
                // 未定義アドレスの場合は、新規作成
                m_Memory[baseAddress] = new byte?[16];
            }

            // A later write to the same address overwrites the earlier byte.
            m_Memory[baseAddress][indexOffset] = inputData[i];
        }
    }

    public void AddEnd()
    {
        // 追加データの終了通知
        AnalyzeAddress();
    }
    #endregion

    #region プライベートメソッド

    /// <summary>
    /// アドレス解析を行います。
    /// </summary>
    private void AnalyzeAddress()
    {
        // This throws when no data was added, because Keys is then empty. The range spans whole
        // rows: keys 0x1000 and 0x1020 give an end of 0x102F and a size of 0x30.
        m_StartAddress = m_Memory.Keys[0];
        m_EndAddress = m_Memory.Keys[m_Memory.Keys.Count - 1] + 15;
        m_Size = m_EndAddress - m_StartAddress + 1;
    }
    #endregion
}

internal struct DumpRecord
{
    private uint m_Address;

    public uint Address
    {
        get { return m_Address; }
    }

    private byte?[] m_ByteData;

    public byte?[] ByteData
    {
        get { return m_ByteData; }
    }

    public DumpRecord(uint address, byte?[] data)
    {
        m_Address = address;
        m_ByteData = data;
    }
}

} // end of "namespace LmDump"
