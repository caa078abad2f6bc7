using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ImageEditor;
using Xunit;

namespace ImageEditor.Tests
{
    /// <summary>
    /// Removes the test images, and the settings folder beside the test host when the tests made it.
    /// </summary>
    public class ConfigFolder : IDisposable
    {
        private readonly string m_dir = Path.GetDirectoryName(Gui.ConfigFile);
        private readonly bool m_existed;

        public ConfigFolder()
        {
            m_existed = Directory.Exists(m_dir);
        }

        public void Dispose()
        {
            if (!m_existed && Directory.Exists(m_dir))
                Directory.Delete(m_dir, true);
            if (Directory.Exists(Gui.TempRoot))
                Directory.Delete(Gui.TempRoot, true);
        }
    }

    [CollectionDefinition("Gui")]
    public class GuiCollection : ICollectionFixture<ConfigFolder>
    {
    }

    /// <summary>
    /// Drives the window as a user would: starts it, finds controls by name, waits for runs and
    /// answers the modal boxes it opens.
    /// </summary>
    static class Gui
    {
        /// <summary>
        /// The settings file the program reads, beside the test host (the program's start folder).
        /// </summary>
        public static string ConfigFile
        {
            get { return Path.Combine(Application.StartupPath, "Configure", "XConfig.xml"); }
        }

        public static readonly string TempRoot = Path.Combine(Path.GetTempPath(), "imgtest_" + Guid.NewGuid().ToString("N"));

        public static string NewFolder()
        {
            string dir = Path.Combine(TempRoot, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string MakeImage(string dir, string name, int w, int h, Color color, ImageFormat format)
        {
            string path = Path.Combine(dir, name);
            using (Bitmap bmp = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(color);
                bmp.Save(path, format);
            }
            return path;
        }

        /// <summary>
        /// Starts the window with a plain settings file, the files given as the command line does,
        /// and the target folder set to dest.
        /// </summary>
        public static ImageEditorDlg Open(string dest, params string[] files)
        {
            ResetConfig();
            return Reopen(dest, files);
        }

        public static void ResetConfig()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFile));
            File.WriteAllText(ConfigFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<CONFIG />\n");
        }

        /// <summary>
        /// Starts the window with the settings file as the last run left it.
        /// </summary>
        public static ImageEditorDlg Reopen(string dest, params string[] files)
        {
            ImageEditorDlg dlg = new ImageEditorDlg(files.Length > 0 ? new[] { string.Join("||", files) } : new string[0]);
            dlg.Show();
            Application.DoEvents();
            if (dest != null)
                Get<TextBox>(dlg, "DestPathValue").Text = dest;
            return dlg;
        }

        public static T Get<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The first control of type T below root (for controls the window creates without a name).
        /// </summary>
        public static T Find<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                T found = c as T ?? Find<T>(c);
                if (found != null)
                    return found;
            }
            return null;
        }

        public static void SetField(object obj, string name, object value)
        {
            obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(obj, value);
        }

        public static void Check(Control root, string name)
        {
            Control c = Get<Control>(root, name);
            if (c is RadioButton)
                ((RadioButton)c).Checked = true;
            else
                ((CheckBox)c).Checked = true;
        }

        public static object Field(object obj, string name)
        {
            return obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        public static ProgressPanel Progress(ImageEditorDlg dlg)
        {
            return dlg.Controls.OfType<ProgressPanel>().FirstOrDefault();
        }

        public static string[] ProgressLines(ImageEditorDlg dlg)
        {
            return Get<ListBox>(Progress(dlg), "InfoList").Items.Cast<string>().ToArray();
        }

        /// <summary>
        /// Presses OK and pumps messages until the progress panel says that the window's run
        /// number `runs` is finished.
        /// </summary>
        public static void RunOk(ImageEditorDlg dlg, int runs = 1)
        {
            Get<Button>(dlg, "Okbt").PerformClick();
            WaitFinished(dlg, runs);
        }

        public static void WaitFinished(ImageEditorDlg dlg, int runs = 1)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while ((!Progress(dlg).CheckFinished() || ProgressLines(dlg).Count(l => l.Contains("转换结束")) < runs) && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(Progress(dlg).CheckFinished(), "the run did not finish");
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Runs action while a timer hands each modal window that opens to answer (closing it when
        /// answer is null); returns the caption and text of each, message boxes included.
        /// </summary>
        public static List<string> WhileModal(Action action, Action<Form> answer = null)
        {
            List<string> seen = new List<string>();
            List<Form> handled = new List<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !handled.Contains(f)).ToList())
                {
                    handled.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    seen.Add(f.Text + "|" + (text != null ? text.GetValue(f) : string.Join("|", f.Controls.Find("ProductInfo", true).Select(c => c.Text))));
                    // Answered after this tick returns, so the timer goes on ticking if the answer
                    // opens another modal window.
                    if (answer != null)
                        f.BeginInvoke(answer, f);
                    else
                        f.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        public static Size SizeOf(string path)
        {
            using (Image img = Image.FromFile(path))
                return img.Size;
        }

        public static Color PixelOf(string path, int x, int y)
        {
            using (Bitmap bmp = new Bitmap(path))
                return bmp.GetPixel(x, y);
        }

        public static void Close(Form dlg)
        {
            dlg.Close();
            dlg.Dispose();
            Application.DoEvents();
        }
    }
}
