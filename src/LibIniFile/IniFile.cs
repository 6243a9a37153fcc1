namespace LibIniFile
{
using System;
using System.Text;
using System.Runtime.InteropServices;

/// <summary>
/// INIファイルの読み書きクラス
/// </summary>
internal class IniFile
{
    /// <summary>
    /// 対象INIファイル
    /// </summary>
    private string m_IniFileName = null;

    /// <summary>
    /// 設定値読み込み対象セクション
    /// </summary>
    private string m_Section = null;

    #region プラットフォーム呼び出しメソッド宣言

    /// <summary>
    /// nSize is counted in characters; a value longer than the buffer is truncated by the API, not
    /// reported as an error.
    /// </summary>
    [DllImport("KERNEL32.DLL",
        EntryPoint = "GetPrivateProfileString")]
    private static extern uint GetPrivateProfileString(
        string lpAppName,
        string lpKeyName,
        string lpDefault,
        StringBuilder lpReturnedString,
        uint nSize,
        string lpFileName);

    /// <summary>
    /// Binds the ANSI entry point explicitly, so the returned bytes are in the system code page
    /// rather than UTF-16; the caller must decode them.
    /// </summary>
    [DllImport("KERNEL32.DLL",
        EntryPoint = "GetPrivateProfileStringA")]
    private static extern uint GetPrivateProfileStringByByteArray(
        string lpAppName,
        string lpKeyName,
        string lpDefault,
        byte[] lpReturnedString,
        uint nSize,
        string lpFileName);

    /// <summary>
    /// A missing key yields nDefault; the unsigned result is cast back to int by the caller, so
    /// negative values round-trip through the bit pattern.
    /// </summary>
    [DllImport("KERNEL32.DLL",
        EntryPoint = "GetPrivateProfileInt")]
    private static extern uint GetPrivateProfileInt(
        string lpAppName,
        string lpKeyName,
        int nDefault,
        string lpFileName);

    [DllImport("KERNEL32.DLL",
        EntryPoint = "WritePrivateProfileString")]
    private static extern uint WritePrivateProfileString(
        string lpAppName,
        string lpKeyName,
        string lpString,
        string lpFileName);
    #endregion

    /// <summary>
    /// 設定値読み込み対象セクションプロパティ
    /// </summary>
    public string Section
    {
        set { m_Section = value; }
        get { return m_Section; }
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="fileName">A value of System.String.</param>
    public IniFile(string fileName)
    {
        m_IniFileName = fileName;
    }

    /// <summary>
    /// 設定値書き込み
    /// </summary>
    /// <param name="key">A value of System.String.</param>
    /// <param name="value">A value of Type.</param>
    public void SetValue<Type>(string key, Type value)
    {
        // value must be non-null, since ToString is called on it; the text written is whatever the
        // type's ToString produces.
        WritePrivateProfileString(m_Section, key, value.ToString(), m_IniFileName);
    }

    /// <summary>
    /// 文字列取得
    /// </summary>
    /// <param name="key">キー</param>
    /// <param name="defaultValue">A value of System.String.</param>
    public string GetValue(string key, string defaultValue)
    {
        // バッファを確保する
        StringBuilder sb = new StringBuilder(1024);

        // INIファイルから文字列を取得する
        GetPrivateProfileString(m_Section,
                                key,
                                defaultValue.ToString(),
                                sb,
                                (uint)sb.Capacity,
                                m_IniFileName);

        // Text longer than 1023 characters is cut off here.
        return sb.ToString();
    }

    /// <summary>
    /// 整数値取得
    /// </summary>
    /// <param name="key">キー</param>
    /// <param name="defaultValue">A value of System.Int32.</param>
    public int GetValue(string key, int defaultValue)
    {
        // INIファイルから整数値を取得する
        return (int)GetPrivateProfileInt(m_Section,
                                key,
                                defaultValue,
                                m_IniFileName);
    }

    /// <summary>
    /// A value of System.Boolean.
    /// </summary>
    /// <param name="key">A value of System.String.</param>
    /// <param name="defaultValue">A value of System.Boolean.</param>
    public bool GetValue(string key, bool defaultValue)
    {
        // INIファイルから文字列を取得する
        string ret = GetValue(key, defaultValue.ToString());

        // bool.ToString gives "True"/"False", so lowering the case lets both those and hand-edited
        // "true" match; any other text, including "1" or "yes", reads as false.
        ret = ret.ToLower();

        if (ret == "true")
        {
            return true;
        }
        else
        {
            return false;
        }
    }

}

} // end of "namespace LibIniFile"
