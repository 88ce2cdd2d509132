/*
 * Runs the thumbnail replacement of AddImageForm through its two failure paths. A picture that
 * can't be decoded must leave the stored file and the dirty flag untouched. A replacement whose
 * write fails must stay pending while a message is shown. MakeDialog writes two solid blue JPEG
 * thumbnails through TrayImageUtility and groups them into an AddImageDialog, and ReplaceWith
 * clicks the replace button while a WinForms timer answers the open-file dialog. The timers can
 * act while PerformClick is still running only because the dialogs it opens pump messages on the
 * test thread.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sims4.UserData;
using Sims4TrayImporter.Controls;
using Sims4TrayImporter.Dialogs;
using Xunit;

namespace Sims4TrayImporter.Tests
{
    public class ReplaceImageTests
    {
        internal static Bitmap Solid(int width, int height, Color color)
        {
            var bitmap = new Bitmap(width, height);
            using (var g = Graphics.FromImage(bitmap))
                g.Clear(color);
            return bitmap;
        }

        /// <summary>
        /// A lot's medium and large thumbnails (blue), grouped by FileView.AddImages with the medium one selected.
        /// </summary>
        static AddImageDialog MakeDialog(string dir, out string medium, out string large)
        {
            // The welcome message the form shows first is answered OK.
            SeldaZa.Windows.Forms.CustomMessageBox.Answer = text => DialogResult.OK;
            var dlg = new AddImageDialog();
            medium = Path.Combine(dir, "0x00000002!0x0000000000000007.bpi");
            large = Path.Combine(dir, "0x00000003!0x0000000000000007.bpi");
            // Both files share instance 7, the id handed to FileView.AddImages, and differ only in
            // their type prefix and size (300x200 against 591x394).
            foreach (var (file, w, h) in new[] { (medium, 300, 200), (large, 591, 394) })
            {
                var jpeg = new MemoryStream();
                Solid(w, h, Color.Blue).Save(jpeg, ImageFormat.Jpeg);
                // Rewound so WriteImageFromStream reads the JPEG from its first byte rather than
                // from the end where Save left it.
                jpeg.Position = 0;
                TrayImageUtility.WriteImageFromStream(file, jpeg);
            }
            FileView.AddImages(dlg, 7, new[] { medium, large }, medium);
            return dlg;
        }

        /// <summary>
        /// Clicks the button; the (managed) open-file dialog it shows answers with path.
        /// </summary>
        internal static void ReplaceWith(Form form, string path)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Polls every 50 ms until a form whose type name is DialogForm is open, taking the
                // most recently opened one; until then the tick does nothing.
                var fd = Application.OpenForms.Cast<Form>().LastOrDefault(k => k.GetType().Name == "DialogForm");
                if (fd == null)
                    return;
                // Stopped first so no later tick fills in or clicks the dialog a second time.
                timer.Stop();
                fd.Controls.OfType<ComboBox>().First(k => k.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                fd.Controls.OfType<Button>().First(k => k.Text == "Open").PerformClick();
            };
            timer.Start();
            // PerformClick returns only after the open-file dialog closes, and the finally
            // disposes the timer even when the click throws.
            try { ((Button)form.Controls.Find("btnReplaceImage", true)[0]).PerformClick(); }
            finally { timer.Dispose(); }
        }

        [Fact]
        public void AnUnreadablePictureReplacesNothing()
        {
            string dir = TestGame.NewTempDir(), picture = Path.Combine(dir, "bad.png");
            File.WriteAllText(picture, "not a picture");
            var dlg = MakeDialog(dir, out string medium, out _);
            byte[] before = File.ReadAllBytes(medium);
            using (var form = new AddImageForm(dlg))
            {
                form.Show();
                // The text file saved as .png makes the click throw OutOfMemoryException, which
                // escapes through ReplaceWith.
                Assert.Throws<OutOfMemoryException>(() => ReplaceWith(form, picture));
                Assert.False(((Button)form.Controls.Find("btnApply", true)[0]).Enabled);
            }
            // Checked after the form is disposed: the image is not marked changed and its bytes
            // match those read before.
            Assert.False(dlg.Images[0].IsDirty);
            Assert.Equal(before, File.ReadAllBytes(medium));
        }

        [Fact]
        public void AReplacementThatCantBeWrittenStaysPendingAndIsReported()
        {
            string dir = TestGame.NewTempDir(), picture = Path.Combine(dir, "new.png");
            Solid(400, 300, Color.Red).Save(picture, ImageFormat.Png);
            var dlg = MakeDialog(dir, out string medium, out _);
            Directory.CreateDirectory(medium + ".bak");   // the original can't be moved aside
            bool reported = false;
            using (var form = new AddImageForm(dlg))
            using (var timer = new Timer { Interval = 200 })
            {
                form.Show();
                ReplaceWith(form, picture);
                // Hooked up only after ReplaceWith returns, so it closes the error box Apply shows
                // rather than the open-file dialog; any form other than the one under test counts
                // as the report.
                timer.Tick += (s, e) => { foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) { reported = true; box.Close(); } };
                timer.Start();
                ((Button)form.Controls.Find("btnApply", true)[0]).PerformClick();
                // Apply stays enabled because the replacement was not written and remains pending.
                Assert.True(((Button)form.Controls.Find("btnApply", true)[0]).Enabled);
            }
            Assert.True(reported);
            Assert.True(dlg.Images[0].IsDirty);
        }
    }
}
