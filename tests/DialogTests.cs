/*
 * Drives the editor window end to end through Gui. Each test opens the window on a fresh settings
 * file or on the one a previous run left, sets controls by name, and presses OK. It then checks
 * the files written, the lines in the progress panel, or the caption and text of the modal boxes
 * that WhileModal collected. Converting runs finish only while messages are pumped, so tests wait
 * through RunOk or WaitFinished before asserting. The Gui collection runs these tests one after
 * another because they share one settings file and the forms message loop.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImageEditor.Tests
{
    [Collection("Gui")]
    public class DialogTests
    {
        [Fact]
        public void StartWithFileListShowsEachFile()
        {
            string dir = Gui.NewFolder();
            string a = Gui.MakeImage(dir, "a.png", 20, 10, Color.Red, ImageFormat.Png);
            string b = Gui.MakeImage(dir, "b.jpg", 20, 10, Color.Blue, ImageFormat.Jpeg);
            // Open joins the paths with || into one argument, as the command line passes them, and
            // the list box is expected to split them back out in the same order.
            ImageEditorDlg dlg = Gui.Open(null, a, b);
            Assert.Equal(new[] { a, b }, Gui.Get<ListBox>(dlg, "FileListBox").Items.Cast<string>().ToArray());
            Gui.Close(dlg);
        }

        [Fact]
        public void OkWithoutFilesGivesItsMessageAndStartsNothing()
        {
            ImageEditorDlg dlg = Gui.Open(null);
            // WhileModal closes each modal box it sees and returns its caption and text, so the
            // one entry is the refusal, and a null progress panel shows that no run was started.
            var boxes = Gui.WhileModal(() => Gui.Get<Button>(dlg, "Okbt").PerformClick());
            Assert.Single(boxes);
            Assert.Contains("还没有选择需要修改的图片", boxes[0]);
            Assert.Null(Gui.Progress(dlg));
            Gui.Close(dlg);
        }

        [Fact]
        public void JpegAtHalfSizeLandsInTargetFolderAndIsCounted()
        {
            // Halving 200x100 gives 100x50 and halving 80x60 gives 40x30; both outputs take the
            // .jpg extension of the checked format whatever their source type.
            string dir = Gui.NewFolder(), dest = Path.Combine(dir, "out");
            string a = Gui.MakeImage(dir, "a.png", 200, 100, Color.Red, ImageFormat.Png);
            string b = Gui.MakeImage(dir, "b.bmp", 80, 60, Color.Blue, ImageFormat.Bmp);
            ImageEditorDlg dlg = Gui.Open(dest, a, b);
            Gui.Check(dlg, "rJPG");
            Gui.Check(dlg, "BaseImageSize");
            Gui.Get<TextBox>(dlg, "PercentValue").Text = "50";
            Gui.RunOk(dlg);
            Assert.Equal(ImageFormat.Jpeg.Guid, Image.FromFile(Path.Combine(dest, "a.jpg")).RawFormat.Guid);
            Assert.Equal(new Size(100, 50), Gui.SizeOf(Path.Combine(dest, "a.jpg")));
            Assert.Equal(new Size(40, 30), Gui.SizeOf(Path.Combine(dest, "b.jpg")));
            // fileCount and the lines holding " => " each count one per converted file, two here.
            Assert.Equal(2, Gui.Progress(dlg).fileCount);
            Assert.Equal(2, Gui.ProgressLines(dlg).Count(l => l.Contains(" => ")));

            // A second run in the same window takes only what it now asks: TIF at the original size.
            string dest2 = Path.Combine(dir, "out2");
            Gui.Check(dlg, "rTIF");
            Gui.Check(dlg, "NoScaler");
            Gui.Get<TextBox>(dlg, "DestPathValue").Text = dest2;
            // The progress panel keeps the first run's lines, so WaitFinished is told to wait for
            // a second end line rather than return on the first.
            Gui.RunOk(dlg, 2);
            Assert.Equal(ImageFormat.Tiff.Guid, Image.FromFile(Path.Combine(dest2, "a.tif")).RawFormat.Guid);
            Assert.Equal(new Size(200, 100), Gui.SizeOf(Path.Combine(dest2, "a.tif")));

            // A percent box that can't be read starts no run.
            Gui.Check(dlg, "BaseImageSize");
            // The previous runs already left two end lines, so WaitFinished returns at once, and
            // the " => " count stays at the four written by those two runs.
            Gui.Get<TextBox>(dlg, "PercentValue").Text = "";
            Gui.Get<Button>(dlg, "Okbt").PerformClick();
            Gui.WaitFinished(dlg, 2);
            Assert.Equal(4, Gui.ProgressLines(dlg).Count(l => l.Contains(" => ")));
            Gui.Close(dlg);
        }

        [Fact]
        public void SliderPercentBoxAndMaximumBoxFollowEachOther()
        {
            ImageEditorDlg dlg = Gui.Open(null);
            Gui.Check(dlg, "BaseImageSize");
            TrackBar scaler = Gui.Get<TrackBar>(dlg, "Scaler");
            TextBox percent = Gui.Get<TextBox>(dlg, "PercentValue");
            // Moving the slider writes its value into the percent box.
            scaler.Value = 30;
            Assert.Equal("30", percent.Text);
            // A new maximum typed into MaxValue resizes the slider's range to match.
            Gui.Get<TextBox>(dlg, "MaxValue").Text = "150";
            Assert.Equal(150, scaler.Maximum);
            // A percent above the maximum is pulled back to 150 in the box and in the slider
            // alike.
            percent.Text = "180";
            Assert.Equal("150", percent.Text);
            Assert.Equal(150, scaler.Value);
            Gui.Close(dlg);
        }

        [Fact]
        public void SecondOkAndClosingAreRefusedWhileRunIsUnfinished()
        {
            string dir = Gui.NewFolder(), fifo = Path.Combine(dir, "slow.png");
            string image = Gui.MakeImage(dir, "a.png", 50, 50, Color.Red, ImageFormat.Png);
            // The run stays unfinished until another process writes the image into this pipe.
            System.Diagnostics.Process.Start("mkfifo", fifo).WaitForExit();
            // The named pipe is the only input, so the run blocks reading it and stays unfinished
            // while the clicks below are made; mkfifo and cp are taken from the system's tools.
            ImageEditorDlg dlg = Gui.Open(Path.Combine(dir, "out"), fifo);
            Gui.Check(dlg, "NoScaler");
            Button ok = Gui.Get<Button>(dlg, "Okbt");
            // Each box gets DialogResult.No, which closes it: the second OK is refused with a
            // notice, and closing the window asks whether to stop the run, where No keeps the
            // window alive.
            var boxes = Gui.WhileModal(() =>
            {
                ok.PerformClick();
                ok.PerformClick();
                dlg.Close();
            }, f => f.DialogResult = DialogResult.No);
            Assert.Equal(2, boxes.Count);
            Assert.Contains("当前转换还没结束", boxes[0]);
            Assert.Contains("是否要结束当前的转换", boxes[1]);
            Assert.False(dlg.IsDisposed);
            // Copying the image into the pipe feeds the blocked reader; the output keeps the name
            // slow.png and the start and end lines both appear.
            System.Diagnostics.Process.Start("cp", "\"" + image + "\" \"" + fifo + "\"").WaitForExit();
            Gui.WaitFinished(dlg);
            Assert.Contains(Gui.ProgressLines(dlg), l => l.Contains("开始转换"));
            Assert.Contains(Gui.ProgressLines(dlg), l => l.Contains("转换结束"));
            Assert.True(File.Exists(Path.Combine(dir, "out", "slow.png")));
            Gui.Close(dlg);
        }
        [Fact]
        public void OutputsAreRenamedAsTheNamingTabSays()
        {
            string dir = Gui.NewFolder(), dest = Path.Combine(dir, "out");
            string a = Gui.MakeImage(dir, "a.png", 20, 10, Color.Red, ImageFormat.Png);
            ImageEditorDlg dlg = Gui.Open(dest, a);
            Gui.Check(dlg, "rPNG");
            Gui.Check(dlg, "NoScaler");
            // Switches to the second tab, which holds the naming options, before ticking PreName
            // as a user would.
            Gui.Get<TabControl>(dlg, "ModifyTabCtrl").SelectedIndex = 1;
            Gui.Check(dlg, "PreName");
            Gui.Get<TextBox>(dlg, "PreValue").Text = "new_";
            Gui.RunOk(dlg);
            // The prefix goes before the source base name and rPNG gives the extension, leaving
            // just new_a.png in the folder.
            Assert.Equal(new[] { "new_a.png" }, Directory.GetFiles(dest).Select(Path.GetFileName).ToArray());
            Gui.Close(dlg);
        }

        [Fact]
        public void OnlyRenamingRenamesFilesAndFolderContentsInPlace()
        {
            string dir = Gui.NewFolder(), sub = Path.Combine(dir, "sub");
            Directory.CreateDirectory(sub);
            string a = Gui.MakeImage(dir, "a.png", 20, 10, Color.Red, ImageFormat.Png);
            Gui.MakeImage(sub, "b.jpg", 20, 10, Color.Red, ImageFormat.Jpeg);
            // The entries are one file and one folder, so renaming has to reach inside the folder
            // as well.
            ImageEditorDlg dlg = Gui.Open(Path.Combine(dir, "out"), a, sub);
            Gui.Check(dlg, "NoScaler");
            Gui.Get<TabControl>(dlg, "ModifyTabCtrl").SelectedIndex = 1;
            Gui.Check(dlg, "PostName");
            Gui.Get<TextBox>(dlg, "PostValue").Text = "_x";
            // Here OK renames in place: the suffix goes before each extension, the originals
            // disappear, a single box reports the renaming done, and no progress panel is created.
            var boxes = Gui.WhileModal(() => Gui.Get<Button>(dlg, "Okbt").PerformClick());
            Assert.Contains("重命名文件完成", Assert.Single(boxes));
            Assert.True(File.Exists(Path.Combine(dir, "a_x.png")));
            Assert.True(File.Exists(Path.Combine(sub, "b_x.jpg")));
            Assert.False(File.Exists(a));
            Assert.Null(Gui.Progress(dlg));
            Gui.Close(dlg);
        }

        [Fact]
        public void SettingsSavedOnOkComeBackAtNextStart()
        {
            string dir = Gui.NewFolder();
            string a = Gui.MakeImage(dir, "a.png", 20, 10, Color.Red, ImageFormat.Png);
            // OK writes the checked format, the size mode, the file size, the watermark text and
            // the font fields into the settings file.
            ImageEditorDlg dlg = Gui.Open(Path.Combine(dir, "out"), a);
            Gui.Check(dlg, "rJPG");
            Gui.Check(dlg, "BaseOnFileSize");
            Gui.Get<TextBox>(dlg, "FileSizeValue").Text = "300";
            Gui.Check(dlg, "TextWaterMark");
            Gui.Get<TextBox>(dlg, "TextWaterMarkValue").Text = "abc";
            // m_wmFont and m_wmFontColor are private fields with no plain control behind them, so
            // the test sets and reads them by reflection.
            Gui.SetField(dlg, "m_wmFont", new Font(FontFamily.GenericSansSerif, 14));
            Gui.SetField(dlg, "m_wmFontColor", Color.Blue);
            Gui.RunOk(dlg);
            Gui.Close(dlg);

            // Reopen keeps the settings file the last run wrote, where Open would reset it.
            dlg = Gui.Reopen(null);
            Assert.True(Gui.Get<RadioButton>(dlg, "rJPG").Checked);
            Assert.True(Gui.Get<RadioButton>(dlg, "TextWaterMark").Checked);
            Assert.Equal("300", Gui.Get<TextBox>(dlg, "FileSizeValue").Text);
            Assert.Equal("abc", Gui.Get<TextBox>(dlg, "TextWaterMarkValue").Text);
            Assert.Equal(14f, ((Font)Gui.Field(dlg, "m_wmFont")).Size);
            Assert.Equal(Color.Blue.ToArgb(), ((Color)Gui.Field(dlg, "m_wmFontColor")).ToArgb());
            // The restored colour also shows as the background of the FtColor box.
            Assert.Equal(Color.Blue.ToArgb(), Gui.Get<TextBox>(dlg, "FtColor").BackColor.ToArgb());
            Gui.Close(dlg);

            // With no settings file, OK writes a new one.
            File.Delete(Gui.ConfigFile);
            // A start without the file may raise a modal box, so it runs under WhileModal, which
            // closes any that opens.
            Gui.WhileModal(() => dlg = Gui.Reopen(Path.Combine(dir, "out"), a));
            Gui.Check(dlg, "rGIF");
            Gui.RunOk(dlg);
            Gui.Close(dlg);
            // No box on this start shows that it found a settings file, the one written by the GIF
            // run.
            Assert.Empty(Gui.WhileModal(() => dlg = Gui.Reopen(null)));
            Assert.True(Gui.Get<RadioButton>(dlg, "rGIF").Checked);
            Gui.Close(dlg);
        }

        [Fact]
        public void ClickedColourBecomesTransparentInANewWatermarkFile()
        {
            string dir = Gui.NewFolder(), mark = Path.Combine(dir, "mark.png");
            // The source is 20x10: white on its left half, red on its right.
            using (Bitmap bmp = new Bitmap(20, 10))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Red, 10, 0, 10, 10);
                }
                bmp.Save(mark, ImageFormat.Png);
            }
            ImageEditorDlg dlg = Gui.Open(null);
            Gui.Check(dlg, "ImageWaterMark");
            Gui.Get<TextBox>(dlg, "ImgPathCtrl").Text = mark;
            // ModifyImg opens a modal pixel editor; the answer clicks it and confirms inside that
            // window.
            Gui.WhileModal(() => Gui.Get<Button>(dlg, "ModifyImg").PerformClick(), editor =>
            {
                PictureBox picture = Gui.Get<PictureBox>(editor, "PixelPicture");
                // OnMouseClick is protected, so reflection raises a left click at (2, 2), which
                // falls on a white pixel.
                typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(picture, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });
                Gui.Get<Button>(editor, "OkBt").PerformClick();
            });
            // The result is a new file named after the source with _transparent added, and the
            // text box is pointed at it.
            string result = Gui.Get<TextBox>(dlg, "ImgPathCtrl").Text;
            Assert.Equal(Path.Combine(dir, "mark_transparent.png"), result);
            // White becomes fully transparent, red keeps its colour, and the source file still
            // holds white.
            Assert.Equal(0, Gui.PixelOf(result, 5, 5).A);
            Assert.Equal(Color.Red.ToArgb(), Gui.PixelOf(result, 15, 5).ToArgb());
            Assert.Equal(Color.White.ToArgb(), Gui.PixelOf(mark, 5, 5).ToArgb());
            Gui.Close(dlg);
        }

        [Fact]
        public void HelpMenuOpensTheWebPageAndAboutShowsNameAndVersion()
        {
            ImageEditorDlg dlg = Gui.Open(null);
            // OnHelpButtonClicked is protected; calling it as the title bar help button would is
            // expected to show HelpContextMenu.
            typeof(Form).GetMethod("OnHelpButtonClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(dlg, new object[] { new System.ComponentModel.CancelEventArgs() });
            ContextMenuStrip menu = (ContextMenuStrip)Gui.Field(dlg, "HelpContextMenu");
            Assert.True(menu.Visible);
            // InternetExplorerClass.Navigate writes the address it opens to standard output, so
            // output is captured in a StringWriter; finally restores it even if the click throws.
            TextWriter stdout = Console.Out;
            StringWriter written = new StringWriter();
            Console.SetOut(written);
            try
            {
                menu.Items["HelpItem"].PerformClick();
            }
            finally
            {
                Console.SetOut(stdout);
            }
            Assert.Contains("http://soft.example/", written.ToString());
            var boxes = Gui.WhileModal(() => menu.Items["AboutItem"].PerformClick());
            // The expected About text is built from the assembly's product attribute and version
            // rather than fixed strings.
            System.Reflection.Assembly program = typeof(ImageEditorDlg).Assembly;
            string name = ((System.Reflection.AssemblyProductAttribute)program.GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false)[0]).Product;
            Assert.Contains(name + "\r\n版本 " + program.GetName().Version.ToString(3), Assert.Single(boxes));
            Gui.Close(dlg);
        }

        [Fact]
        public void ConvertorInterfaceHandsBackTheConvertedFiles()
        {
            Hashtable outList;
            // An empty list returns 0 and leaves outList null.
            Assert.Equal(0, new ImgBatConvert.BatInterFace().DoImageConvertor(new System.Collections.Generic.List<string>(), out outList, 0, 0, 0, false));
            Assert.Null(outList);

            string dir = Gui.NewFolder(), dest = Path.Combine(dir, "out");
            string a = Gui.MakeImage(dir, "a.png", 20, 10, Color.Red, ImageFormat.Png);
            string b = Gui.MakeImage(dir, "b.png", 20, 10, Color.Red, ImageFormat.Png);
            // DoImageConvertor builds its own window rather than going through Open, so the
            // settings file is reset here by hand.
            Gui.ResetConfig();
            ImageEditorDlg dialog = null;
            // The call blocks while its window is modal; this timer closes the window once its run
            // has finished, letting the call return with outList filled.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
            closer.Interval = 100;
            closer.Tick += delegate
            {
                if (dialog != null && Gui.Progress(dialog) != null && Gui.Progress(dialog).CheckFinished() && !dialog.IsDisposed)
                    dialog.Close();
            };
            closer.Start();
            // The answer sets up and starts the run in the editor window, and any other modal box
            // gets No.
            Gui.WhileModal(() => new ImgBatConvert.BatInterFace().DoImageConvertor(new System.Collections.Generic.List<string> { a, b }, out outList, 0, 0, 0, false), f =>
            {
                if (f is ImageEditorDlg)
                {
                    dialog = (ImageEditorDlg)f;
                    Gui.Check(f, "NoScaler");
                    Gui.Get<TextBox>(f, "DestPathValue").Text = dest;
                    Gui.Get<Button>(f, "Okbt").PerformClick();
                }
                else
                    f.DialogResult = DialogResult.No;
            });
            closer.Stop();
            // The keys of outList are output paths, and each value holds the source path of its
            // file.
            Assert.Equal(new[] { Path.Combine(dest, "a.png"), Path.Combine(dest, "b.png") }, outList.Keys.Cast<string>().OrderBy(k => k).ToArray());
            Assert.Contains(b, (string)outList[Path.Combine(dest, "b.png")]);
        }
    }
}
