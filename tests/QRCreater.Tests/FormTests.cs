/*
 * Drives the QR creator window in-process through its named controls and checks what it draws,
 * copies and resizes to, reading each drawn code back with ZXing's BarcodeReader. Each test gets a
 * fresh form and its own empty temporary working folder, which the constructor enters and Dispose
 * leaves and deletes. Tests run one at a time because they share the process-wide current
 * directory and the clipboard. Renaming a control in the form breaks the lookups here.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZXing;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QRCreater.Tests
{
    public class FormTests : IDisposable
    {
        /// <summary>
        /// Saved so Dispose can restore the process's current directory.
        /// </summary>
        private readonly string home = Environment.CurrentDirectory;
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Field initializers run before the constructor body, so the form is built while the
        /// current directory is still the original one.
        /// </summary>
        private readonly frmQRCreater form = new frmQRCreater();

        public FormTests()
        {
            Directory.CreateDirectory(dir);
            // Relative paths now resolve in the temporary folder, such as the QRReader.exe the Run
            // Reader test copies in.
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            form.Dispose();
            // The folder is deleted only after the process has left it, and the recursive delete
            // removes whatever the test left there.
            Environment.CurrentDirectory = home;
            Directory.Delete(dir, true);
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches nested controls too and takes the first match; an unknown name throws
            // IndexOutOfRangeException.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static string Decode(Bitmap bmp)
        {
            var result = new BarcodeReader().Decode(bmp);
            // Null when no code is found, so the assertion fails on the text instead of throwing.
            return result == null ? null : result.Text;
        }

        private static Bitmap ClipboardPng()
        {
            var stream = Clipboard.GetDataObject().GetData("PNG") as Stream;
            // Null when the clipboard holds no PNG, for example after SetText("none"), which lets
            // a test assert that nothing was copied.
            return stream == null ? null : new Bitmap(stream);
        }

        [Fact]
        public void Start_OpensTopLeftAndHidesRunReaderWithoutQRReader()
        {
            form.Show();

            Assert.Equal(0, form.Top);
            Assert.Equal(0, form.Left);
            // Hidden because the fresh working folder has no QRReader.exe.
            Assert.False(Find<Button>("btnRunReader").Visible);
        }

        [Fact]
        public void RunReader_ShowsAndRunsQRReaderFromWorkingFolder()
        {
            // Copied before Show so that the button is visible.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QRReader.exe"), "QRReader.exe");
            form.Show();

            var button = Find<Button>("btnRunReader");
            Assert.True(button.Visible);
            // Only needs not to throw; the started process is not checked.
            button.PerformClick();
        }

        [Fact]
        public void Typing_DrawsCodeThatDecodesAndClearingRemovesIt()
        {
            form.Show();
            var text = Find<TextBox>("txtQR");
            var picture = Find<PictureBox>("picQR");

            text.Text = "QRコード 出来太 123";
            Assert.Equal(picture.Size, picture.Image.Size);
            // Mixed Japanese and ASCII text checks that non-ASCII characters survive encoding and
            // decoding.
            Assert.Equal("QRコード 出来太 123", Decode((Bitmap)picture.Image));

            text.Text = "";
            Assert.Null(picture.Image);
        }

        [Fact]
        public void Mark_DrawnInCentreWhenTickedAndCodeStillDecodes()
        {
            form.Show();
            var mark = new Bitmap(8, 8);
            using (var g = Graphics.FromImage(mark)) { g.Clear(Color.Red); }
            // Setting the image directly avoids the file dialog.
            Find<PictureBox>("picSymbol").Image = mark;
            Find<TextBox>("txtQR").Text = "mark";
            var picture = Find<PictureBox>("picQR");
            var symbol = Find<CheckBox>("chkSymbol");

            symbol.Checked = true;
            var img = (Bitmap)picture.Image;
            // A red centre pixel shows the mark sits over the middle, and the code still decodes
            // with it there.
            Assert.Equal(Color.Red.ToArgb(), img.GetPixel(img.Width / 2, img.Height / 2).ToArgb());
            Assert.Equal("mark", Decode(img));

            symbol.Checked = false;
            img = (Bitmap)picture.Image;
            Assert.NotEqual(Color.Red.ToArgb(), img.GetPixel(img.Width / 2, img.Height / 2).ToArgb());
            Assert.Equal("mark", Decode(img));
        }

        [Fact]
        public void File_ChosenImageBecomesTheMark()
        {
            var mark = new Bitmap(8, 8);
            using (var g = Graphics.FromImage(mark)) { g.Clear(Color.Blue); }
            mark.Save(Path.Combine(dir, "mark.png"), System.Drawing.Imaging.ImageFormat.Png);
            // The dialog opens in the folder it last used, or else the desktop, which must exist.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", dir);
            form.Show();
            Find<TextBox>("txtQR").Text = "file";
            Find<CheckBox>("chkSymbol").Checked = true;

            // Opening the dialog blocks PerformClick below. This UI-thread timer still fires from
            // the dialog's message loop after 500 ms and answers it.
            var timer = new System.Windows.Forms.Timer { Interval = 500 };
            timer.Tick += (s, e) =>
            {
                // Types the path into the dialog's focused name box and presses its Open button.
                timer.Stop();
                // The dialog is taken to be the most recently opened form.
                var dialog = Application.OpenForms[Application.OpenForms.Count - 1];
                dialog.ActiveControl.Text = Path.Combine(dir, "mark.png");
                ((Button)dialog.AcceptButton).PerformClick();
            };
            timer.Start();
            // Returns only after the dialog closes, so the image checked next already carries the
            // chosen mark.
            Find<Button>("btnFile").PerformClick();

            var img = (Bitmap)Find<PictureBox>("picQR").Image;
            Assert.Equal(Color.Blue.ToArgb(), img.GetPixel(img.Width / 2, img.Height / 2).ToArgb());
            Assert.Equal("file", Decode(img));
        }

        [Fact]
        public void Copy_PutsPngOnClipboardAndMinimizesOnlyWhenThereIsACode()
        {
            form.Show();
            // Turned off so this test checks only copying and minimizing.
            Find<CheckBox>("chkTransparentQR").Checked = false;
            var text = Find<TextBox>("txtQR");
            text.Text = "copy";

            Find<Button>("btnQR").PerformClick();
            Assert.Equal("copy", Decode(ClipboardPng()));
            // Pumps messages for up to 50 × 100 ms = 5 seconds and stops as soon as the window is
            // minimized.
            for (int i = 0; i < 50 && form.WindowState != FormWindowState.Minimized; i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            Assert.Equal(FormWindowState.Minimized, form.WindowState);

            // Replacing the clipboard means the next PNG can only come from the double-click.
            Clipboard.SetText("none");
            // OnDoubleClick is protected, so reflection raises the picture box's DoubleClick as a
            // user would.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Find<PictureBox>("picQR"), new object[] { EventArgs.Empty });
            Assert.Equal("copy", Decode(ClipboardPng()));

            Clipboard.SetText("none");
            text.Text = "";
            Find<Button>("btnQR").PerformClick();
            // With no text the button copies nothing, so the clipboard still holds plain text.
            Assert.Null(ClipboardPng());
        }

        [Fact]
        public void Copy_MakesWhiteTransparentOnlyWhenTicked()
        {
            form.Show();
            var transparent = Find<CheckBox>("chkTransparentQR");
            Find<TextBox>("txtQR").Text = "clear";

            transparent.Checked = true;
            Find<Button>("btnQR").PerformClick();
            var png = ClipboardPng();
            // The corner pixel is white when transparency is off, so alpha 0 shows that white
            // became transparent.
            Assert.Equal(0, png.GetPixel(0, 0).A);
            Assert.Equal("clear", Decode(png));

            transparent.Checked = false;
            Find<Button>("btnQR").PerformClick();
            Assert.Equal(Color.White.ToArgb(), ClipboardPng().GetPixel(0, 0).ToArgb());
        }

        [Fact]
        public void Resize_KeepsMinimumAndRedrawsCodeToNewSize()
        {
            form.Show();
            Find<TextBox>("txtQR").Text = "resize";
            var picture = Find<PictureBox>("picQR");

            form.Size = new Size(200, 200);
            // The form is held at a minimum of 330 × 330. The text box is 10 narrower than the
            // form, and the picture is 200 smaller each way: 330 − 200 = 130.
            Assert.Equal(new Size(330, 330), form.Size);
            Assert.Equal(320, Find<TextBox>("txtQR").Width);
            Assert.Equal(new Size(130, 130), picture.Size);

            form.Size = new Size(500, 450);
            // 500 − 200 = 300 and 450 − 200 = 250.
            Assert.Equal(new Size(300, 250), picture.Size);
            Assert.Equal(picture.Size, picture.Image.Size);
            Assert.Equal("resize", Decode((Bitmap)picture.Image));
        }
    }
}
