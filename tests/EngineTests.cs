/*
 * Checks the rules of a conversion run one at a time, through the same window and helpers as a
 * user would. Each test builds its sources in a fresh folder, opens the window on them, and checks
 * options by control name. It then presses OK and waits for the run. The written files are then
 * checked by size, by byte length or pixel by pixel.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImageEditor.Tests
{
    /// <summary>
    /// The rules of a run, each through the window as the program joins it.
    /// </summary>
    [Collection("Gui")]
    public class EngineTests
    {
        /// <summary>
        /// Checking NoScaler keeps outputs at their source size unless a test picks another size
        /// mode afterwards.
        /// </summary>
        private static ImageEditorDlg OpenOriginalSize(string dest, params string[] files)
        {
            ImageEditorDlg dlg = Gui.Open(dest, files);
            Gui.Check(dlg, "NoScaler");
            return dlg;
        }

        [Fact]
        public void FileSizeLimitIsReachedByQualityAndShrinking()
        {
            string dir = Gui.NewFolder(), dest = Path.Combine(dir, "out"), src = Path.Combine(dir, "noise.png");
            // Seeded random noise compresses poorly and comes out the same on every run, so a 5 KB
            // cap is expected to need smaller dimensions as well as lower quality.
            Random rnd = new Random(1);
            using (Bitmap bmp = new Bitmap(300, 300))
            {
                for (int y = 0; y < 300; y++)
                    for (int x = 0; x < 300; x++)
                        bmp.SetPixel(x, y, Color.FromArgb(rnd.Next(256), rnd.Next(256), rnd.Next(256)));
                bmp.Save(src, ImageFormat.Png);
            }
            ImageEditorDlg dlg = Gui.Open(dest, src);
            Gui.Check(dlg, "rJPG");
            Gui.Check(dlg, "BaseOnFileSize");
            Gui.Get<TextBox>(dlg, "FileSizeValue").Text = "5";
            Gui.RunOk(dlg);
            string output = Path.Combine(dest, "noise.jpg");
            // The output must be non-empty and no larger than 5 * 1024 = 5120 bytes.
            Assert.InRange(new FileInfo(output).Length, 1, 5 * 1024);
            Assert.True(Gui.SizeOf(output).Width < 300);
            Gui.Close(dlg);
        }

        [Fact]
        public void FixedSizeKeepsRatioOnlyWhenAsked()
        {
            string dir = Gui.NewFolder();
            string src = Gui.MakeImage(dir, "a.png", 200, 100, Color.Red, ImageFormat.Png);
            // Each pass writes to its own folder, named True or False by keep.ToString().
            foreach (bool keep in new[] { true, false })
            {
                string dest = Path.Combine(dir, keep.ToString());
                ImageEditorDlg dlg = Gui.Open(dest, src);
                Gui.Check(dlg, "BaseOnFixedSize");
                Gui.Get<TextBox>(dlg, "SizeW").Text = "100";
                Gui.Get<TextBox>(dlg, "SizeValueH").Text = "100";
                Gui.Get<CheckBox>(dlg, "ConstraitcheckBox").Checked = keep;
                Gui.RunOk(dlg);
                // Fitting 200x100 into 100x100 while keeping the ratio scales by 0.5 to 100x50;
                // without the ratio the box is filled at 100x100.
                Assert.Equal(keep ? new Size(100, 50) : new Size(100, 100), Gui.SizeOf(Path.Combine(dest, "a.png")));
                Gui.Close(dlg);
            }
        }

        [Fact]
        public void IcoOutputIsARealIconWithin255()
        {
            string dir = Gui.NewFolder(), dest = Path.Combine(dir, "out");
            // The larger side is brought down to 255 at the same ratio: 300x200 times 0.85 is
            // 255x170.
            string src = Gui.MakeImage(dir, "a.png", 300, 200, Color.Green, ImageFormat.Png);
            ImageEditorDlg dlg = OpenOriginalSize(dest, src);
            Gui.Check(dlg, "rICO");
            Gui.RunOk(dlg);
            using (Icon icon = new Icon(Path.Combine(dest, "a.ico")))
            using (Bitmap bmp = icon.ToBitmap())
            {
                // Loading the file as an Icon shows that it really was written as an icon, not
                // just given the .ico name.
                Assert.Equal(new Size(255, 170), icon.Size);
                Assert.Equal(Color.Green.ToArgb(), bmp.GetPixel(100, 100).ToArgb());
            }
            Gui.Close(dlg);
        }

        [Fact]
        public void ImageWatermarkGoesToTheCornerWithItsOpacity()
        {
            string dir = Gui.NewFolder(), dest = Path.Combine(dir, "out");
            string src = Gui.MakeImage(dir, "a.png", 100, 100, Color.White, ImageFormat.Png);
            string mark = Gui.MakeImage(dir, "mark.png", 10, 10, Color.Black, ImageFormat.Png);
            ImageEditorDlg dlg = OpenOriginalSize(dest, src);
            Gui.Check(dlg, "ImageWaterMark");
            Gui.Get<TextBox>(dlg, "ImgPathCtrl").Text = mark;
            Gui.Check(dlg, "RightBtRadio");
            Gui.Check(dlg, "byOffset");
            // The position control is created without a name, so it is found by its type.
            Controls.WMPosController marker = Gui.Find<Controls.WMPosController>(dlg);
            marker.iLeft = 5;
            marker.iTop = 5;
            // byOffset with RightBtRadio makes iLeft and iTop offsets from the right and bottom
            // edges: 100 - 5 - 10 puts the 10x10 mark at 85 through 94 on both axes.
            Gui.Get<TrackBar>(dlg, "TPCtrler").Value = 50;
            Gui.RunOk(dlg);
            string output = Path.Combine(dest, "a.png");
            // Black at 50% opacity over white gives channels near 127, hence the range 120 to 140.
            Assert.InRange(Gui.PixelOf(output, 85, 85).R, 120, 140);
            Assert.InRange(Gui.PixelOf(output, 94, 94).R, 120, 140);
            // Pixels just outside the mark, at x 84 and at y 95, keep their white.
            Assert.Equal(255, Gui.PixelOf(output, 84, 90).R);
            Assert.Equal(255, Gui.PixelOf(output, 90, 95).R);
            Gui.Close(dlg);
        }

        [Fact]
        public void TextWatermarkUsesFontColourAndPercentPlace()
        {
            string dir = Gui.NewFolder(), dest = Path.Combine(dir, "out");
            string src = Gui.MakeImage(dir, "a.png", 200, 100, Color.White, ImageFormat.Png);
            ImageEditorDlg dlg = OpenOriginalSize(dest, src);
            Gui.Check(dlg, "TextWaterMark");
            Gui.Get<TextBox>(dlg, "TextWaterMarkValue").Text = "WM";
            Gui.SetField(dlg, "m_wmFont", new Font(FontFamily.GenericSansSerif, 20));
            Gui.SetField(dlg, "m_wmFontColor", Color.Blue);
            // iLeft 50 is a percent, so the text's left edge lands at x 100 of 200.
            Gui.Find<Controls.WMPosController>(dlg).iLeft = 50;
            // TPCtrler at 100 draws the text fully opaque, so pure blue pixels can appear.
            Gui.Get<TrackBar>(dlg, "TPCtrler").Value = 100;
            Gui.RunOk(dlg);
            using (Bitmap bmp = new Bitmap(Path.Combine(dest, "a.png")))
            {
                var marked = Enumerable.Range(0, 200 * 100).Select(i => new Point(i % 200, i / 200)).Where(p => bmp.GetPixel(p.X, p.Y).ToArgb() != Color.White.ToArgb()).ToList();
                Assert.NotEmpty(marked);
                // Every changed pixel must lie at x 100 or more and in the top half.
                Assert.True(marked.All(p => p.X >= 100 && p.Y < 50));
                Assert.Contains(marked, p => bmp.GetPixel(p.X, p.Y).ToArgb() == Color.Blue.ToArgb());
            }
            Gui.Close(dlg);
        }

        [Fact]
        public void FileTimeWatermarkDrawsTheSourceFileTime()
        {
            string dir = Gui.NewFolder();
            string src = Gui.MakeImage(dir, "a.png", 200, 60, Color.White, ImageFormat.Png);
            // The source gets a known last write time, and the same time is typed as text in the
            // format the file time watermark is expected to draw.
            DateTime time = new DateTime(2020, 5, 6, 7, 8, 9);
            File.SetLastWriteTime(src, time);
            // Each option writes to a folder named after itself, so the two outputs can be
            // compared.
            foreach (string option in new[] { "TextWaterMark", "TimeWMRadio" })
            {
                ImageEditorDlg dlg = OpenOriginalSize(Path.Combine(dir, option), src);
                Gui.Check(dlg, option);
                Gui.Get<TextBox>(dlg, "TextWaterMarkValue").Text = time.ToString("yyyy-MM-dd HH:mm:ss");
                Gui.RunOk(dlg);
                Gui.Close(dlg);
            }
            using (Bitmap text = new Bitmap(Path.Combine(dir, "TextWaterMark", "a.png")))
            using (Bitmap fileTime = new Bitmap(Path.Combine(dir, "TimeWMRadio", "a.png")))
            {
                // The file time output must not be blank, and it must then match the typed text
                // pixel for pixel.
                Assert.Contains(Enumerable.Range(0, 200 * 60), i => fileTime.GetPixel(i % 200, i / 200).ToArgb() != Color.White.ToArgb());
                for (int y = 0; y < 60; y++)
                    for (int x = 0; x < 200; x++)
                        Assert.Equal(text.GetPixel(x, y), fileTime.GetPixel(x, y));
            }
        }

        [Fact]
        public void FolderEntryTakesItsImagesAtAnyDepth()
        {
            string dir = Gui.NewFolder(), dest = Path.Combine(dir, "out"), src = Path.Combine(dir, "src");
            // The folder entry is searched at every depth, so y.jpg in sub is taken too.
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            Gui.MakeImage(src, "x.png", 10, 10, Color.Red, ImageFormat.Png);
            Gui.MakeImage(Path.Combine(src, "sub"), "y.jpg", 10, 10, Color.Red, ImageFormat.Jpeg);
            // note.txt is not an image, so the folder yields two files, not three.
            File.WriteAllText(Path.Combine(src, "note.txt"), "not an image");
            ImageEditorDlg dlg = OpenOriginalSize(dest, src);
            Gui.RunOk(dlg);
            Assert.Equal(2, Gui.Progress(dlg).fileCount);
            // The outputs land side by side in dest, without the sub folder.
            Assert.Equal(new[] { "x.png", "y.jpg" }, Directory.GetFiles(dest).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            Gui.Close(dlg);
        }

        [Fact]
        public void OverwriteReplacesTheSource()
        {
            string dir = Gui.NewFolder(), dest = Path.Combine(dir, "out");
            string src = Gui.MakeImage(dir, "a.png", 200, 100, Color.Red, ImageFormat.Png);
            ImageEditorDlg dlg = Gui.Open(dest, src);
            // converCheck writes the result over the source itself.
            Gui.Check(dlg, "converCheck");
            Gui.Check(dlg, "BaseImageSize");
            Gui.Get<TextBox>(dlg, "PercentValue").Text = "50";
            Gui.RunOk(dlg);
            // a.png is now 100x50, and the target folder was never created.
            Assert.Equal(new Size(100, 50), Gui.SizeOf(src));
            Assert.False(Directory.Exists(dest));
            Gui.Close(dlg);
        }

        [Fact]
        public void UnreadableFileIsReportedAndTheRestConverted()
        {
            string dir = Gui.NewFolder(), dest = Path.Combine(dir, "out"), bad = Path.Combine(dir, "bad.png");
            // bad.png holds plain text, so decoding it fails.
            File.WriteAllText(bad, "not an image");
            string good = Gui.MakeImage(dir, "good.png", 10, 10, Color.Red, ImageFormat.Png);
            ImageEditorDlg dlg = OpenOriginalSize(dest, bad, good);
            Gui.RunOk(dlg);
            Assert.Single(Gui.ProgressLines(dlg), l => l.Contains("转换失败") && l.Contains(bad));
            // Exactly one failure line names bad.png, the run goes on, and SuccessMap holds only
            // the good output.
            Assert.Equal(new[] { Path.Combine(dest, "good.png") }, dlg.SuccessMap.Keys.Cast<string>().ToArray());
            Gui.Close(dlg);
        }
    }
}
