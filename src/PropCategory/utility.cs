/*
 * Shared static helpers for the image editor UI. It defines custom window message IDs and event
 * kinds that controls pass to each other, and a delegate and event-args type that carry a
 * string-keyed dictionary. It also holds Win32 imports for hiding the caret and for window
 * subclassing, file and folder picker wrappers, string-to-pointer conversions and the skin file
 * path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Diagnostics;


namespace ImageEditor.PropCategory
{
    public class utility
    {
        public const int GWL_WNDPROC = (-4); //返回原来窗口函数的地址 
        /// <summary>
        /// 自定义消息ID
        /// </summary>
        public const int MSG_SET_FILECOUNT = 1024 + 1000;//设置文件总数
        /// <summary>
        /// These IDs sit above 1024, the Win32 WM_USER base, so they cannot clash with
        /// system-defined messages; each is one above the previous.
        /// </summary>
        public const int MSG_SET_CURRENT_FINSHED = 1024 + 1001;//设置当前完成
        public const int MSG_SET_FINSHED = 1024 + 1002;//设置完成
        public const int MSG_SET_RECORD = 1024 + 1003;//写操作日志
        public const int MSG_SET_START = 1024 + 1004; //开始操作
        public delegate void MsgEventHandler(object sender, MsgEventArgs e);
        /// <summary>
        /// 控件对象间通信参数
        /// </summary>
        public class MsgEventArgs : EventArgs
        {
            /// <summary>
            /// Senders key this by an EVENT_TYPE member name from ToString and put the event's data
            /// in the value, a bool for a splitter click and null for mouse enter and leave.
            /// </summary>
            public Dictionary<string, object> Message;
            public MsgEventArgs(Dictionary<string, object> message)
            {
                Message = message;
            }
        }
        public enum EVENT_TYPE
        {
            DEFALUT,
            FILE_SELECTED,//选择文件事件
            FILES_SELECTED,//选择文件夹事件
            SPLITTER_BT_CLICK,//伸缩按钮被单击事件
            SPLITTER_BT_MENTER,//伸缩按钮光标进入
            SPLITTER_BT_MLEAVE,//伸缩按钮光标离开
            PICTURE_SCALE,//缩放控件中图像的大小
        }
        /// <summary>
        /// Matches the native window procedure signature; an instance passed to SetWindowLong must
        /// stay referenced by the caller, because the garbage collector does not track the native
        /// copy.
        /// </summary>
        public delegate IntPtr WndProc(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// 隐藏光标对象
        /// </summary>
        /// <param name="hWnd"></param>
        [DllImport("user32", EntryPoint = "HideCaret")]
        public static extern bool HideCaret(IntPtr hWnd); 
        /// <summary>
        /// With GWL_WNDPROC this installs the delegate as the window procedure and returns the
        /// previous one, which CallWindowProc should receive for messages that are not handled.
        /// </summary>
        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, EntryPoint = "SetWindowLong")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, WndProc wndProc); 
        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, EntryPoint = "CallWindowProc")]
        public static extern IntPtr CallWindowProc(IntPtr wndProc, IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// 打开对话框获得文件夹路径
        /// </summary>
        /// <returns></returns>
        public static  string GetPathByDialog(IWin32Window owner)
        {
            FolderBrowserDialog openFileFolder = new FolderBrowserDialog();
            string strPath = null;
            if (openFileFolder.ShowDialog(owner) == DialogResult.OK)
            {
                strPath = openFileFolder.SelectedPath;
            }
            openFileFolder.Dispose();
            return strPath;
        }

        /// <summary>
        /// 获得水印图片路径
        /// </summary>
        public static string OpenDialogFileName(IWin32Window owner)
        {
            string fileName = string.Empty;
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                // Each filter entry is a display text and a pattern separated by a bar, and the
                // first entry is selected by default.
                dialog.Filter = "PNG (*.png)|*.png|256 BMP(*.bmp)|*.bmp|JPEG;JPEG (*.jpeg;*.jpg)|*.jpeg;*.jpg|PNG (*.png)|*.png|位图文件ICO (*.ico)|*.ico|GIF (*.gif)|*.gif";

                if (dialog.ShowDialog(owner) == DialogResult.OK)
                {
                    fileName = dialog.FileName;
                }
                dialog.Dispose();
            }
            catch (Exception err)
            {
                Trace.WriteLine("OpenWaterMarkBt_Click error:" + err.Message);
            }
            // A cancel or a failure yields the empty string, not null as in the multi-select
            // variant.
            return fileName;
        }

        /// <summary>
        /// 选择要转换的图片文件 (可多选)
        /// </summary>
        public static string[] OpenDialogFileNames(IWin32Window owner)
        {
            string[] fileNames = null;
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Multiselect = true;
                // The first filter entry joins every supported extension so all image types are
                // listed at once.
                dialog.Filter = "PNG;256 BMP;JPEG;JPEG;GIF;位图文件ICO(*.png;*.bmp;*.jpeg;*.jpg;*.gif;*.ico)|*.png;*.bmp;*.jpeg;*.jpg;*.gif;*.ico|PNG (*.png)|*.png|256 BMP(*.bmp)|*.bmp|JPEG;JPEG (*.jpeg;*.jpg)|*.jpeg;*.jpg|GIF (*.GIF)|*.GIF|位图文件ICO (*.ico)|*.ico";
                if (dialog.ShowDialog(owner) == DialogResult.OK)
                {
                    fileNames = dialog.FileNames;
                }
                dialog.Dispose();
            }
            catch (Exception err)
            {
                Trace.WriteLine("OpenWaterMarkBt_Click error:" + err.Message);
            }
            // Null when cancelled or on an exception, otherwise one full path per selected file.
            return fileNames;
        }
        /// <summary>
        /// 服务对象
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static IntPtr StringToHandle(string value)
        {
            // Parses decimal text as a 32-bit value; Convert.ToInt32 returns 0 for null and throws
            // on non-numeric text.
            return (IntPtr)System.Convert.ToInt32(value);
        }
        /// <summary>
        /// string转IntPtr
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static IntPtr StringToPtr(string value)
        {
            // Allocates an unmanaged BSTR that the caller must release with Marshal.FreeBSTR.
            return System.Runtime.InteropServices.Marshal.StringToBSTR(value);
        }
        public static string PtrToString(IntPtr value)
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(value);
        }
        /// <summary>
        /// 获得界面皮肤存储路径
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetSkinPath(string fileName)
        {
            if (fileName == null || fileName == string.Empty)
            {
                return System.Windows.Forms.Application.StartupPath + "\\skin\\Background.ssk";
            }
            else
            {
                // fileName is appended with no separator, so it must begin with a backslash; for
                // example \skin\Blue.ssk gives StartupPath\skin\Blue.ssk.
                return System.Windows.Forms.Application.StartupPath + fileName;
            }
        }
        public static IntPtr StringToInptr(string value)
        {
            // The ANSI copy lives in unmanaged memory and must be freed with Marshal.FreeHGlobal;
            // InptrToString reads such a buffer back.
            return System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(value);
        }
        public static string InptrToString(IntPtr value)
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(value);
        }
        /// <summary>
        /// Static and mutable, so a change is seen by every user of the class.
        /// </summary>
        public static Color g_SelectedColor = Color.BurlyWood;
    }
}
