/*
 * Turns the text typed into the form into a QR code image, and redraws it whenever the text, the
 * mark option, the mark image or the window size changes. Every redraw goes through
 * txtQR_TextChanged, which builds fresh encoding options from the current picture size and mark
 * setting, so the writer created in the Load handler must exist before any non-empty text arrives.
 * With the mark option on, a scaled copy of the chosen picture is painted over the centre of the
 * code. Double-clicking the code or pressing Copy puts it on the clipboard as PNG, optionally with
 * white made transparent, and minimises the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Stamp;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace QRCreater
{
    /// <summary>
    /// QRコード作成フォーム
    /// </summary>
    public partial class frmQRCreater : Form
    {
        /// <summary>
        /// A relative file name, so both the existence check and the launch resolve it against the
        /// current working directory.
        /// </summary>
        private const string APP_QR_READER = "QRReader.exe";
        /// <summary>
        /// Rebuilt on every redraw so the size and error correction level follow the current
        /// picture box and mark setting.
        /// </summary>
        private EncodingOptions options;
        /// <summary>
        /// Created once in the Load handler and reused; only its Options are replaced on each
        /// redraw.
        /// </summary>
        private BarcodeWriter writer;

        /// <summary>
        /// Form Constructor (Default)
        /// </summary>
        public frmQRCreater()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmQRCreater_Load(object sender, EventArgs e)
        {
            // フォームの位置
            this.Top = 0;
            this.Left = 0;
            //--------------------------------------------------
            // QR_Reader の有無
            if (File.Exists(APP_QR_READER) == false) { btnRunReader.Visible = false; }

            //--------------------------------------------------
            // writer 代入
            writer = new BarcodeWriter();
            // txtQR_TextChanged uses this writer for any non-empty text, so it must be set before
            // text is entered.
            writer.Format = BarcodeFormat.QR_CODE;

            return;
        }

        /// <summary>
        /// コメント内容に変化があった場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtQR_TextChanged(object sender, EventArgs e)
        {
            // Stays null for empty text or a failed encode, which leaves the picture box blank
            // after the swap at the end.
            Bitmap img = null;

            if (txtQR.Text != "")
            {
                //--------------------------------------------------
                // QR画像の生成
                options = new QrCodeEncodingOptions
                {
                    DisableECI    = true ,
                    CharacterSet  = "UTF-8" ,
                    Width         = picQR.Width ,
                    Height        = picQR.Height ,
                    Margin        = 2 ,
                    ErrorCorrection = (chkSymbol.Checked ? ErrorCorrectionLevel.H : ErrorCorrectionLevel.L)
                };

                // Margin 2 is the quiet zone in modules. Level H is chosen when a mark is drawn
                // because the QR standard's H level can recover about 30% of codewords, against
                // about 7% for L, which leaves room for the covered centre.
                writer.Options = options;

                //--------------------------------------------------
                // QRコード作成
                try
                {
                    // Any exception here, such as text too long for any QR version at the chosen
                    // level, is caught below and clears the picture; text that fits at level L may
                    // not fit at level H.
                    img = writer.Write(txtQR.Text);

                    //--------------------------------------------------
                    // マーク付QR
                    if (chkSymbol.Checked == true)
                    {
                        // Draws straight onto the generated bitmap, so the mark becomes part of
                        // the image that is shown and copied.
                        Graphics img2dGraphicsImage = Graphics.FromImage(img);

                        // QRサイズ取得
                        int qrwidth_2   = img.Width / 2;
                        int qrheight_2  = img.Height / 2;

                        // マーク画像
                        Bitmap bmpSymbol    = (Bitmap)picSymbol.Image;

                        // マーク画像のサイズを、QRサイズの1/6に指定
                        int symbol_width    = img.Width / 6;
                        // Worked example: a 130 by 130 code gives a 21 by 21 mark (130 / 6 with
                        // integer division), covering about 2.6% of the area.
                        int symbol_height   = img.Height/ 6;

                        Bitmap bmpSymbolReSize  = new Bitmap(symbol_width, symbol_height);
                        Graphics img2dGraphicsSmbol = Graphics.FromImage(bmpSymbolReSize);
                        // Scales the stored picture into the small bitmap first, so a mark image
                        // of any size is stretched to exactly symbol_width by symbol_height.
                        img2dGraphicsSmbol.DrawImage(bmpSymbol, 0, 0, symbol_width, symbol_height);

                        //--------------------------------------------------
                        // QR画像の指定座標に、マークを描画
                        Point posResizeImg = new Point();
                        // Centres the mark: for 130 pixels, 65 - 21 / 2 = 65 - 10 = 55, so the
                        // mark spans pixels 55 to 75.
                        posResizeImg.X = qrwidth_2  - bmpSymbolReSize.Width  / 2;
                        posResizeImg.Y = qrheight_2 - bmpSymbolReSize.Height / 2;
                        img2dGraphicsImage.DrawImage(bmpSymbolReSize, posResizeImg);

                        // The Graphics objects and the temporary bitmap are released here; img
                        // itself is kept because it goes into picQR.
                        img2dGraphicsSmbol.Dispose();
                        bmpSymbolReSize.Dispose();
                        img2dGraphicsImage.Dispose();
                    }

                    //--------------------------------------------------
                }
                catch  { img = null; }
            }

            // 前のQR画像を解放
            Image imgOld = picQR.Image;
            // The new image is assigned before the old one is disposed, so the picture box never
            // holds a disposed bitmap.
            picQR.Image = img;
            if (imgOld != null) { imgOld.Dispose(); }
        }

        /// <summary>
        /// QRコードをダブルクリックしたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picQR_DoubleClick(object sender, EventArgs e)
        {
            // Passes the image picQR currently shows, which is null when there is no code;
            // pictureToClipboard then does nothing.
            pictureToClipboard(
                (Bitmap)picQR.Image ,
                chkTransparentQR.Checked ,
                true );
        }

        /// <summary>
        /// ビットマップをクリップボードに格納
        /// </summary>
        /// <param name="bmpImage">bitmap画像データ</param>
        /// <param name="bTransparent">透明化する</param>
        /// <param name="bWindow">最小化する</param>
        private void pictureToClipboard(Bitmap bmpImage, bool bTransparent, bool bWindow)
        {
            Bitmap bmp = bmpImage;

            // With no code shown, nothing is copied and the window is not minimised.
            if (bmp == null) { return; }

            // 背景色が白色の場合は透明化する。
            if ( bTransparent == true )
            {
                // A 32bppArgb copy is made transparent, so the bitmap that picQR shows keeps its white.
                bmp = new Bitmap(bmpImage);
                bmp.MakeTransparent(Color.White);
            }

            // MemoryStreamにPNG形式で保存する。
            MemoryStream   ms       = new MemoryStream();
            // PNG keeps the alpha channel, so transparent pixels survive the copy.
            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);

            // クリップボードにする
            IDataObject   data      = new DataObject();
            // The image is offered only under the custom format name "PNG", with no conversion, so
            // only programs that ask for that format see it.
            data.SetData("PNG", false, ms);
            // SetDataObject with one argument places the data non-persistently, so it stays
            // available only while this application runs.
            Clipboard.SetDataObject(data);

            if(bWindow == true)
            {
                // Both callers pass true, so each copy minimises the form.
                WindowState = FormWindowState.Minimized;
            }


            return;
        }

        /// <summary>
        /// QR読み取り太の起動。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRunReader_Click(object sender, EventArgs e)
        {
            if (File.Exists(APP_QR_READER))
            {
                Process run_QRReader = Process.Start(APP_QR_READER);
                // Waits for the reader to exit, so this click handler does not return, and the
                // form does not respond, until then.
                run_QRReader.WaitForExit();
            }
        }

        /// <summary>
        /// ツルツルすると汚いのでサイズの制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmQRCreater_Resize(object sender, EventArgs e)
        {
            // Worked example: at the 330 minimum, the picture box becomes 330 - 200 = 130 pixels
            // each way, the size set in the designer; larger windows enlarge it, with width and
            // height changing independently.
            if (this.Width < 330) { this.Width = 330; }
            if (this.Height < 330) { this.Height = 330; }

            txtQR.Width     = this.Width - 10;
            picQR.Height    = this.Height - 200;
            picQR.Width     = this.Width - 200;

            // Regenerates the code so its pixel size matches the resized picture box.
            txtQR_TextChanged(sender, e);
            return;
        }

        /// <summary>
        /// QRコード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQR_Click(Object sender, EventArgs e)
        {
            // Copy shares the double-click path, including the minimise.
            picQR_DoubleClick(sender, e);
        }

        /// <summary>
        /// マーク有無の切り替え時にQRコードを再作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSymbol_CheckedChanged(object sender, EventArgs e)
        {
            // Redraws because the mark setting changes both the overlay and the error correction
            // level.
            txtQR_TextChanged(sender, e);
        }

        /// <summary>
        /// QRコードの記号に画像ファイルを指定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1  = new OpenFileDialog();
            openFileDialog1.InitialDirectory= "";
            openFileDialog1.Filter          = "Image files (*.bmp,*.jpg,*.png,*ico)|*.bmp;*.jpg;*.png;*ico|All files (*.*)|*.*";
            openFileDialog1.FilterIndex     = 1;
            openFileDialog1.RestoreDirectory= true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // File を Stream で開く
                    string path             = openFileDialog1.FileName;
                    // The image is copied while the stream is open, so the copy does not need the
                    // stream once it is closed; the stream is closed even when the file is no image.
                    using (FileStream fs    = new FileStream(path, FileMode.Open, FileAccess.Read))
                    using (Image imgFile    = Bitmap.FromStream(fs))
                    {
                        // Stream から Image を作成
                        Bitmap imgTemp          = new Bitmap(imgFile);
                        // Replaces the mark used by every later redraw; the designer's resource
                        // image is used until then.
                        picSymbol.Image         = imgTemp;
                    }
                    // Redraws so that, with the mark on, the new picture shows immediately.
                    txtQR_TextChanged(sender,e);
                }
                catch (Exception ex)
                {
                    // Covers unreadable files and files that are not images; picSymbol keeps its
                    // previous picture.
                    MessageBox.Show("Error: Could not read Image file. Read error: "+ex.Message);
                }
            }

            return;
        }
    }
}
