/*
 * Shared settings and message-box helpers: frmSetting fills the static properties from the form
 * and ini file, and DumpWriter reads them while formatting each dump.
 */
using System;
using System.Windows.Forms;

namespace LmDump
{
    /// <summary>
    /// 共通定義クラス
    /// </summary>
    static class Common
    {
        /// <summary>
        /// Values of Blank: 1 prints a "blank" line for each gap between records, and 0 prints
        /// nothing for gaps; the value is stored as the Blank key in the ini file.
        /// </summary>
        public const int BLANK_ADDR_ENABLE  = 1;
        public const int BLANK_ADDR_DISABLE = 0;

        public static string AppNameVer {get;set;}
        public static bool TextOut { get; set; }
        public static bool UpperCase { get; set; }
        /// <summary>
        /// Text written in the hex column for each null byte of a record.
        /// </summary>
        public static string BlankString { get; set; }
        /// <summary>
        /// Holds BLANK_ADDR_ENABLE or BLANK_ADDR_DISABLE; it is set in frmSetting.LoadSetting.
        /// </summary>
        public static int Blank { get; set; }

        /// <summary>
        /// エラーメッセージを表示する
        /// </summary>
        /// <param name="ex">例外</param>
        public static void ShowErrorMessage(Exception ex)
        {
            ShowErrorMessage( ex.Message );
        }

        /// <summary>
        /// エラーメッセージを表示する
        /// </summary>
        /// <param name="msg">メッセージ</param>
        public static void ShowErrorMessage(string msg)
        {
            MessageBox.Show(msg,
                            Application.ProductName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
        }

        /// <summary>
        /// 警告メッセージを表示する
        /// </summary>
        /// <param name="msg">メッセージ</param>
        public static DialogResult ShowWarningMessage(string msg)
        {
            // Returns Yes or No, which callers use to decide whether to go ahead.
            return MessageBox.Show(msg,
                            Application.ProductName,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning);
        }

        /// <summary>
        /// aとbのIComparableなオブジェクトを比較し、大きい方を返します。
        /// </summary>
        /// <typeparam name="Type">IComparableを実装する型</typeparam>
        /// <param name="a">比較するオブジェクト</param>
        /// <param name="b">比較するオブジェクト</param>
        /// <returns>大きい方のオブジェクト</returns>
        public static Type Max<Type>(Type a, Type b) where Type : IComparable
        {
            // On a tie CompareTo returns 0 and b is returned; a null a throws
            // NullReferenceException.
            return (a.CompareTo(b) > 0) ? a : b;
        }

        /// <summary>
        /// aとbのIComparableなオブジェクトを比較し、小さい方を返します。
        /// </summary>
        /// <typeparam name="Type">IComparableを実装する型</typeparam>
        /// <param name="a">比較するオブジェクト</param>
        /// <param name="b">比較するオブジェクト</param>
        /// <returns>小さい方のオブジェクト</returns>
        public static Type Min<Type>(Type a, Type b) where Type : IComparable
        {
            // Same tie rule as Max: equal values give b.
            return (a.CompareTo(b) < 0) ? a : b;
        }
    }
}
