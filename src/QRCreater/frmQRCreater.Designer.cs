namespace QRCreater
{
    partial class frmQRCreater
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコードエディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQRCreater));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnRunReader = new System.Windows.Forms.Button();
            this.picQR = new System.Windows.Forms.PictureBox();
            this.txtQR = new System.Windows.Forms.TextBox();
            this.btnQR = new System.Windows.Forms.Button();
            this.chkTransparentQR = new System.Windows.Forms.CheckBox();
            this.btnFile = new System.Windows.Forms.Button();
            this.chkSymbol = new System.Windows.Forms.CheckBox();
            this.pnlSymbol = new System.Windows.Forms.Panel();
            this.picSymbol = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picQR)).BeginInit();
            this.pnlSymbol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSymbol)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRunReader
            // 
            this.btnRunReader.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRunReader.Location = new System.Drawing.Point(10, 260);
            this.btnRunReader.Name = "btnRunReader";
            this.btnRunReader.Size = new System.Drawing.Size(154, 23);
            this.btnRunReader.TabIndex = 19;
            this.btnRunReader.Text = "Run Reader";
            this.toolTip1.SetToolTip(this.btnRunReader, "姉妹ソフト[QR読め太]を起動します。");
            this.btnRunReader.UseVisualStyleBackColor = true;
            this.btnRunReader.Click += new System.EventHandler(this.btnRunReader_Click);
            // 
            // picQR
            // 
            this.picQR.BackColor = System.Drawing.Color.White;
            this.picQR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picQR.Location = new System.Drawing.Point(170, 155);
            this.picQR.Name = "picQR";
            this.picQR.Size = new System.Drawing.Size(130, 130);
            this.picQR.TabIndex = 18;
            this.picQR.TabStop = false;
            this.toolTip1.SetToolTip(this.picQR, "QRコードを表示します。\r\n本QRコードをダブルクリックすると、クリップボードに格納されます。\r\n");
            this.picQR.DoubleClick += new System.EventHandler(this.picQR_DoubleClick);
            // 
            // txtQR
            // 
            this.txtQR.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtQR.Location = new System.Drawing.Point(5, 6);
            this.txtQR.Multiline = true;
            this.txtQR.Name = "txtQR";
            this.txtQR.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtQR.Size = new System.Drawing.Size(305, 141);
            this.txtQR.TabIndex = 15;
            this.toolTip1.SetToolTip(this.txtQR, "QRコードに表示する文字を入力してください。");
            this.txtQR.TextChanged += new System.EventHandler(this.txtQR_TextChanged);
            // 
            // btnQR
            // 
            this.btnQR.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnQR.Location = new System.Drawing.Point(88, 153);
            this.btnQR.Name = "btnQR";
            this.btnQR.Size = new System.Drawing.Size(76, 23);
            this.btnQR.TabIndex = 17;
            this.btnQR.Text = "Copy";
            this.toolTip1.SetToolTip(this.btnQR, "クリップボードにQRコードを送信します。");
            this.btnQR.UseVisualStyleBackColor = true;
            this.btnQR.Click += new System.EventHandler(this.btnQR_Click);
            // 
            // chkTransparentQR
            // 
            this.chkTransparentQR.AutoSize = true;
            this.chkTransparentQR.BackColor = System.Drawing.Color.Transparent;
            this.chkTransparentQR.Checked = true;
            this.chkTransparentQR.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTransparentQR.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkTransparentQR.Location = new System.Drawing.Point(13, 156);
            this.chkTransparentQR.Name = "chkTransparentQR";
            this.chkTransparentQR.Size = new System.Drawing.Size(58, 19);
            this.chkTransparentQR.TabIndex = 16;
            this.chkTransparentQR.Text = "透明";
            this.toolTip1.SetToolTip(this.chkTransparentQR, "背景を透明にして、クリップボードに取り込みます。");
            this.chkTransparentQR.UseVisualStyleBackColor = false;
            // 
            // btnFile
            // 
            this.btnFile.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFile.Location = new System.Drawing.Point(86, 8);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(68, 23);
            this.btnFile.TabIndex = 25;
            this.btnFile.Text = "File";
            this.toolTip1.SetToolTip(this.btnFile, "QRコードに埋め込む画像を選択します。");
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // chkSymbol
            // 
            this.chkSymbol.AutoSize = true;
            this.chkSymbol.BackColor = System.Drawing.Color.Transparent;
            this.chkSymbol.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkSymbol.Location = new System.Drawing.Point(7, 11);
            this.chkSymbol.Name = "chkSymbol";
            this.chkSymbol.Size = new System.Drawing.Size(74, 19);
            this.chkSymbol.TabIndex = 24;
            this.chkSymbol.Text = "マーク";
            this.toolTip1.SetToolTip(this.chkSymbol, "QRコードにマークを描画します。\r\n但し、読み取り精度は下がります。");
            this.chkSymbol.UseVisualStyleBackColor = false;
            this.chkSymbol.CheckedChanged += new System.EventHandler(this.chkSymbol_CheckedChanged);
            // 
            // pnlSymbol
            // 
            this.pnlSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSymbol.Controls.Add(this.btnFile);
            this.pnlSymbol.Controls.Add(this.chkSymbol);
            this.pnlSymbol.Controls.Add(this.picSymbol);
            this.pnlSymbol.Location = new System.Drawing.Point(5, 180);
            this.pnlSymbol.Name = "pnlSymbol";
            this.pnlSymbol.Size = new System.Drawing.Size(159, 74);
            this.pnlSymbol.TabIndex = 23;
            // 
            // picSymbol
            // 
            this.picSymbol.BackColor = System.Drawing.Color.White;
            this.picSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSymbol.Image = ((System.Drawing.Image)(resources.GetObject("picSymbol.Image")));
            this.picSymbol.Location = new System.Drawing.Point(116, 32);
            this.picSymbol.Name = "picSymbol";
            this.picSymbol.Size = new System.Drawing.Size(37, 38);
            this.picSymbol.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSymbol.TabIndex = 23;
            this.picSymbol.TabStop = false;
            // 
            // frmQRCreater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(314, 292);
            this.Controls.Add(this.pnlSymbol);
            this.Controls.Add(this.btnRunReader);
            this.Controls.Add(this.picQR);
            this.Controls.Add(this.txtQR);
            this.Controls.Add(this.btnQR);
            this.Controls.Add(this.chkTransparentQR);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmQRCreater";
            this.Text = "QR Creater　~QR出来太~";
            this.Load += new System.EventHandler(this.frmQRCreater_Load);
            this.Resize += new System.EventHandler(this.frmQRCreater_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picQR)).EndInit();
            this.pnlSymbol.ResumeLayout(false);
            this.pnlSymbol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSymbol)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnRunReader;
        private System.Windows.Forms.PictureBox picQR;
        private System.Windows.Forms.TextBox txtQR;
        private System.Windows.Forms.Button btnQR;
        private System.Windows.Forms.CheckBox chkTransparentQR;
        private System.Windows.Forms.Panel pnlSymbol;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.CheckBox chkSymbol;
        private System.Windows.Forms.PictureBox picSymbol;
    }
}
