namespace LmDump
{
    partial class frmSetting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetting));
            this.grpOutputFile = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkOverWrite = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpSyousai = new System.Windows.Forms.GroupBox();
            this.chkTextOut = new System.Windows.Forms.CheckBox();
            this.chkUpperCase = new System.Windows.Forms.CheckBox();
            this.txtBlankValue = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoBlankDisable = new System.Windows.Forms.RadioButton();
            this.rdoBlankAddr = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpOutputFile.SuspendLayout();
            this.grpSyousai.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpOutputFile
            // 
            this.grpOutputFile.Controls.Add(this.label3);
            this.grpOutputFile.Controls.Add(this.chkOverWrite);
            this.grpOutputFile.Location = new System.Drawing.Point(12, 12);
            this.grpOutputFile.Name = "grpOutputFile";
            this.grpOutputFile.Size = new System.Drawing.Size(296, 62);
            this.grpOutputFile.TabIndex = 0;
            this.grpOutputFile.TabStop = false;
            this.grpOutputFile.Text = "出力ファイル設定";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(262, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "※sample.mot の場合 sample.mot.txt を作成します。";
            // 
            // chkOverWrite
            // 
            this.chkOverWrite.AutoSize = true;
            this.chkOverWrite.Location = new System.Drawing.Point(17, 18);
            this.chkOverWrite.Name = "chkOverWrite";
            this.chkOverWrite.Size = new System.Drawing.Size(240, 16);
            this.chkOverWrite.TabIndex = 0;
            this.chkOverWrite.Text = "同名のファイルがある場合に上書き確認しない";
            this.chkOverWrite.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(153, 245);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 30;
            this.btnOk.Text = "設定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(234, 245);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpSyousai
            // 
            this.grpSyousai.Controls.Add(this.chkTextOut);
            this.grpSyousai.Controls.Add(this.chkUpperCase);
            this.grpSyousai.Controls.Add(this.txtBlankValue);
            this.grpSyousai.Controls.Add(this.label4);
            this.grpSyousai.Location = new System.Drawing.Point(12, 79);
            this.grpSyousai.Name = "grpSyousai";
            this.grpSyousai.Size = new System.Drawing.Size(296, 85);
            this.grpSyousai.TabIndex = 10;
            this.grpSyousai.TabStop = false;
            this.grpSyousai.Text = "出力設定";
            // 
            // chkTextOut
            // 
            this.chkTextOut.AutoSize = true;
            this.chkTextOut.Location = new System.Drawing.Point(17, 18);
            this.chkTextOut.Name = "chkTextOut";
            this.chkTextOut.Size = new System.Drawing.Size(170, 16);
            this.chkTextOut.TabIndex = 11;
            this.chkTextOut.Text = "ダンプの右にテキストを出力する";
            this.chkTextOut.UseVisualStyleBackColor = true;
            // 
            // chkUpperCase
            // 
            this.chkUpperCase.AutoSize = true;
            this.chkUpperCase.Location = new System.Drawing.Point(17, 38);
            this.chkUpperCase.Name = "chkUpperCase";
            this.chkUpperCase.Size = new System.Drawing.Size(206, 16);
            this.chkUpperCase.TabIndex = 12;
            this.chkUpperCase.Text = "大文字で出力 （例：AA BB CC ・・・）";
            this.chkUpperCase.UseVisualStyleBackColor = true;
            // 
            // txtBlankValue
            // 
            this.txtBlankValue.Location = new System.Drawing.Point(218, 55);
            this.txtBlankValue.MaxLength = 2;
            this.txtBlankValue.Name = "txtBlankValue";
            this.txtBlankValue.Size = new System.Drawing.Size(48, 19);
            this.txtBlankValue.TabIndex = 13;
            this.txtBlankValue.Text = "xx";
            this.txtBlankValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(172, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "ブランク（空き領域）に表示する文字";
            this.toolTip1.SetToolTip(this.label4, "2文字であれば、16進数とする必要はありません。");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoBlankDisable);
            this.groupBox1.Controls.Add(this.rdoBlankAddr);
            this.groupBox1.Location = new System.Drawing.Point(12, 170);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(296, 67);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ブランクが続く場合";
            // 
            // rdoBlankDisable
            // 
            this.rdoBlankDisable.AutoSize = true;
            this.rdoBlankDisable.Location = new System.Drawing.Point(17, 40);
            this.rdoBlankDisable.Name = "rdoBlankDisable";
            this.rdoBlankDisable.Size = new System.Drawing.Size(76, 16);
            this.rdoBlankDisable.TabIndex = 23;
            this.rdoBlankDisable.TabStop = true;
            this.rdoBlankDisable.Text = "出力しない";
            this.rdoBlankDisable.UseVisualStyleBackColor = true;
            // 
            // rdoBlankAddr
            // 
            this.rdoBlankAddr.AutoSize = true;
            this.rdoBlankAddr.Location = new System.Drawing.Point(17, 18);
            this.rdoBlankAddr.Name = "rdoBlankAddr";
            this.rdoBlankAddr.Size = new System.Drawing.Size(241, 16);
            this.rdoBlankAddr.TabIndex = 22;
            this.rdoBlankAddr.TabStop = true;
            this.rdoBlankAddr.Text = "領域のアドレスを出力（例：blank 1000-2000）";
            this.rdoBlankAddr.UseVisualStyleBackColor = true;
            // 
            // frmSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 280);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpSyousai);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpOutputFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetting";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LMDump  ver.XXX";
            this.Load += new System.EventHandler(this.frmSetting_Load);
            this.grpOutputFile.ResumeLayout(false);
            this.grpOutputFile.PerformLayout();
            this.grpSyousai.ResumeLayout(false);
            this.grpSyousai.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpOutputFile;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpSyousai;
        private System.Windows.Forms.TextBox txtBlankValue;
        private System.Windows.Forms.CheckBox chkUpperCase;
        private System.Windows.Forms.CheckBox chkTextOut;
        private System.Windows.Forms.CheckBox chkOverWrite;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoBlankAddr;
        private System.Windows.Forms.RadioButton rdoBlankDisable;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label4;
    }
}
