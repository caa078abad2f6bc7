/*
 * The program enables visual styles and starts the editor's main window, passing it the raw
 * command-line arguments.
 */
using System;
using System.Windows.Forms;

namespace ImageEditor
{
    static class Program
    {
        /// <summary>
        /// 参数为文件列表, 以 "||" 分隔, 如 "a.jpg||b.png"
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ImageEditorDlg(args));
        }
    }
}
