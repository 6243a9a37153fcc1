/*
 * Settings window that also drives dumps. On load it reads the ini file beside the executable. If
 * file paths were passed on the command line, it copies the form's settings into Common, writes
 * each file's dump to the same path plus .txt and closes. Otherwise it shows the form so the
 * settings can be edited and saved.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;

using LibIniFile;

namespace LmDump
{
    /// <summary>
    /// 設定画面ます。LMファイルの設定にあたって必要な情報をここで取得します。
    /// </summary>
    public partial class frmSetting : Form
    {
        /// <summary>
        /// Path of the ini file, set in frmSetting_Load before LoadSetting reads it.
        /// </summary>
        private string m_IniFileName;

        /// <summary>
        /// 画面の初期化を行う
        /// </summary>
        public frmSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面のロード時に設定を読み込み、引数があればダンプを実行する
        /// </summary>
        private void frmSetting_Load(object sender, EventArgs e)
        {
            string Ver = Application.ProductVersion;
            Ver = Regex.Replace(Ver, @"\.\w+$", "");
            // The chained assignment puts the same text into Common.AppNameVer and the window
            // title.
            Common.AppNameVer = 
            this.Text = Application.ProductName + "  Ver." + Ver;

            m_IniFileName = Path.ChangeExtension(Application.ExecutablePath, ".ini");

            // Must run before ExecDump, which copies the loaded checkbox and text values into
            // Common.
            LoadSetting();

            //
            // 設定ファイルを表示するかを確認し、必要な場合はこの画面だけ表示する
            //
            string[] cmds = Environment.GetCommandLineArgs();
            // Element 0 is the program path, so more than one element means at least one file to
            // dump.
            if(cmds.Length > 1)
            {
                //設定ファイルが指定されていた場合
                if (!ExecDump(cmds))
                {
                    // ExecDump returns false on every path, so a run with files closes the form
                    // here without showing it.
                    Close();
                    return;
                }
                else
                {
                    Opacity = 100;
                }
            }
            else
            {
                // The designer creates the form with zero opacity; it only becomes visible here.
                Opacity = 100;
            }
        }

        /// <summary>
        /// 設定を保存する
        /// </summary>
        private void SaveSetting()
        {
            IniFile iniFile = new IniFile(m_IniFileName);

            iniFile.Section = "Output";
            iniFile.SetValue( "OverWrite",  chkOverWrite.Checked );

            iniFile.Section = "Setting";
            iniFile.SetValue( "TextOut",    chkTextOut.Checked );
            iniFile.SetValue( "UpperCase",  chkUpperCase.Checked );
            iniFile.SetValue( "DefaultValue", txtBlankValue.Text );
            // Any choice but the disable button is stored as 1.
            int Blank = Common.BLANK_ADDR_ENABLE;
            if (rdoBlankDisable.Checked)
            {
                Blank = Common.BLANK_ADDR_DISABLE;
            }
            iniFile.SetValue("Blank", Blank);
        }

        /// <summary>
        /// 設定を読み出して、初期値に割り当てる
        /// </summary>
        private void LoadSetting()
        {
            IniFile iniFile = new IniFile(m_IniFileName);

            iniFile.Section = "Output";
            // The second argument of each GetValue is its default: ask before overwriting, text
            // column on, upper case on, blank text xx, gap lines on.
            chkOverWrite.Checked = iniFile.GetValue("OverWrite", false);

            iniFile.Section = "Setting";
            chkTextOut.Checked = iniFile.GetValue("TextOut",true);
            chkUpperCase.Checked = iniFile.GetValue("UpperCase", true);
            txtBlankValue.Text = iniFile.GetValue("DefaultValue", "xx");

            // Only a stored 0 turns gap lines off; any other number selects address lines.
            // Common.Blank is set here, not in ExecDump.
            switch (iniFile.GetValue("Blank", Common.BLANK_ADDR_ENABLE))
            {
                case Common.BLANK_ADDR_DISABLE:
                    rdoBlankDisable.Checked = true;
                    Common.Blank = Common.BLANK_ADDR_DISABLE;
                break;
                default:
                    rdoBlankAddr.Checked = true;
                    Common.Blank = Common.BLANK_ADDR_ENABLE;
                break;
            }
        }

        /// <summary>
        /// この画面での設定を保存して終了する。
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //ブランク文字が入力されているかの確認
            if (txtBlankValue.Text.Trim().Length != 2)
            {
                // The trimmed length must be 2: FF passes, while F followed by a space does not;
                // with the box limited to two characters this means two non-space characters.
                Common.ShowErrorMessage("ブランクにはスペース以外で2文字入力してください。" + Environment.NewLine +
                                        "（例）XX  または  FF  など");
                return;
            }

            //設定値保存
            SaveSetting();

            Close();
        }

        /// <summary>
        /// 何もしないで終了する
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 文字列形式の16進数値をbyte値に変換する
        /// </summary>
        /// <param name="hex">文字列形式の16進数値</param>
        /// <returns>byte値</returns>
        private byte? Hex2Byte(string hex)
        {
            byte bt;
            try
            {
                 // Any failure, such as an empty string or a value above FF, is caught and gives
                 // null.
                 bt = byte.Parse(hex, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                return null;
            }
            return bt;
        }

        /// <summary>
        /// ダンプを実行する
        /// </summary>
        /// <param name="cmds">コマンドライン引数（対象ファイルのパス）</param>
        /// <returns>常にfalse</returns>
        private bool ExecDump(string[] cmds)
        {
            // The exit code stays 1 unless the loop finishes, so any error return reports failure.
            Environment.ExitCode = 1;

            Common.UpperCase = chkUpperCase.Checked;
            Common.TextOut = chkTextOut.Checked;
            Common.BlankString = txtBlankValue.Text;

            for(int i=1; i<cmds.Length; i++)
            {
                string srcFileName = cmds[i];
                // For sample.mot the dump goes to sample.mot.txt.
                string destFileName = srcFileName + ".txt";

                //上書き確認
                if (chkOverWrite.Checked == false)
                {
                    if (File.Exists(destFileName))
                    {
                        DialogResult result = Common.ShowWarningMessage("以下のファイルを上書きしますか？" +
                                                Environment.NewLine +
                                                destFileName);
                        if (result == DialogResult.No)
                        {
                            // Answering No skips this file only; the remaining files are still
                            // processed and the run can end with exit code 0.
                            continue;
                        }
                    }
                }

                //LMファイル生成実行
                try
                {
                    LmFile lmFile = LmFileGenerator.Generate(srcFileName);
                    DumpWriter w = new DumpWriter( lmFile.DumpData );
                    w.Write(destFileName);
                }
                catch(LmDumpNotSupportedException ex)
                {
                    // Each handled exception shows its message and returns, leaving later files
                    // unprocessed.
                    Common.ShowErrorMessage(ex);
                    return false;
                }
                catch(LmDumpGenerateException ex)
                {
                    Common.ShowErrorMessage(ex);
                    return false;
                }
                catch(LmDumpInvalidFormatException ex)
                {
                    Common.ShowErrorMessage(ex);
                    return false;
                }
            }

            Environment.ExitCode = 0;
            return false;
        }
    }
}
