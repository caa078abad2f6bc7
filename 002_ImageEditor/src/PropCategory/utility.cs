using System;
using System.Drawing ;
using System.Drawing.Drawing2D ;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace ImageEditor.PropCategory
{
	/// <summary>
	/// 工具类
	/// </summary>
	public class utility
	{
		public enum EVENT_TYPE
		{
			DEFALUT					=0,
			FILE_SELECTED			=1,
			FILES_SELECTED			=2,
			SPLITTER_BT_CLICK		=3,
			SPLITTER_BT_MENTER		=4,
			SPLITTER_BT_MLEAVE		=5,
			PICTURE_SCALE			=6
		}

		#region 参考MFC Spy++需要的消息
		/// <summary>
		/// GWL_WNDPROC (-4) makes SetWindowLong replace the window procedure and return the
		/// previous one. That previous procedure is what CallWindowProc should forward to.
		/// </summary>
		public const int GWL_WNDPROC=-4;                 
		/// <summary>
		/// A delegate passed to SetWindowLong must stay referenced by the caller while installed,
		/// or the garbage collector can free it while native code still calls it.
		/// </summary>
		public delegate IntPtr WndProc(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
		//自定义消息判断是哪个消息   
		public const int MSG_SET_FILECOUNT=2024;   
		public const int MSG_SET_CURRENT_FINSHED=2025;   
		public const int MSG_SET_FINSHED=2026;   
		public const int MSG_SET_RECORD=2027;   
		public const int MSG_SET_START=2028;
		
		[DllImport("user32.dll",CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		public static extern IntPtr SetWindowLong(IntPtr hWnd,int nIndex,WndProc wndProc);

		[DllImport("user32.dll",CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		public static extern IntPtr CallWindowProc(IntPtr wndProc,IntPtr hWnd,int msg,IntPtr wParam,IntPtr lParam);

		#endregion


		public delegate void MsgEventHandler(object sender , MsgEventArgs e); 
	
		public class MsgEventArgs:EventArgs
		{
			//自定义参数
			public System.Collections.Generic.Dictionary <String,Object> Message;
			public MsgEventArgs(System.Collections.Generic.Dictionary<string,object> message)
			{
				this.Message = message;
			}
		}


		public static string GetPathByDialog(IWin32Window owner)
		{
			System.Windows.Forms.FolderBrowserDialog dialog = new FolderBrowserDialog();
			// Returns null when the dialog is cancelled.
			if (dialog.ShowDialog(owner) == DialogResult.OK)
			{
				return dialog.SelectedPath;
			}
			return null;
		}

		public static string OpenDialogFileName(IWin32Window owner)
		{
			// Returns an empty string on cancel or on error, unlike GetPathByDialog, which returns
			// null.
			string filename = string.Empty;
			try
			{

				OpenFileDialog dialog = new OpenFileDialog();
				dialog.Filter="PNG (*.png)|*.png|256 BMP(*.bmp)|*.bmp|JPEG;JPEG (*.jpeg;*.jpg)|*.jpeg;*.jpg|PNG (*.png)|*.png|位图文件ICO (*.ico)|*.ico|GIF (*.gif)|*.gif";
				if (dialog.ShowDialog(owner) == DialogResult.OK)
				{
					filename = dialog.FileName;
				}
                dialog.Dispose();
			}
			catch(Exception ext)
			{
				Trace.WriteLine("OpenWaterMarkBt_Click error:" + ext.Message);
			}
			return filename;
		}

		public static string[] OpenDialogFileNames(IWin32Window owner)
		{
			// Stays null when the dialog is cancelled or throws.
			string[] filenames = null;
			try
			{

				OpenFileDialog dialog = new OpenFileDialog();
				dialog.Multiselect = true;
				dialog.Filter="PNG;256 BMP;JPEG;JPEG;GIF;位图文件ICO(*.png;*.bmp;*.jpeg;*.jpg;*.gif;*.ico)|*.png;*.bmp;*.jpeg;*.jpg;*.gif;*.ico|PNG (*.png)|*.png|256 BMP(*.bmp)|*.bmp|JPEG;JPEG (*.jpeg;*.jpg)|*.jpeg;*.jpg|GIF (*.GIF)|*.GIF|位图文件ICO (*.ico)|*.ico";
				if (dialog.ShowDialog(owner) == DialogResult.OK)
				{
					// Every pass assigns the same array, so the result is all selected names.
					foreach(string filename in dialog.FileNames)
					{
						filenames = dialog.FileNames;
					}
				}
                dialog.Dispose();
			}
			catch(Exception ext)
			{
				Trace.WriteLine("OpenWaterMarkBt_Click error:" + ext.Message);
			}
			return filenames;
		}

		public static IntPtr StringToHandle(string value)
		{
			// Throws FormatException for non-numeric text; null converts to 0.
			Int32 oup =Convert.ToInt32(value);
			return (IntPtr)oup;
		}

		public static IntPtr StringToPtr(string value)
		{
			// The returned BSTR is unmanaged and must be released with Marshal.FreeBSTR.
			return Marshal.StringToBSTR(value);
		}

		public static string PtrToString(IntPtr value)
		{
			return Marshal.PtrToStringAnsi(value);
		}

		///皮肤文件夹完整路径
		public static string GetSkinPath(string fileName)
		{
			if (fileName == null || fileName == string.Empty)
			{
				// A null or empty name selects the default skin.
				return Application.StartupPath + "\\skin\\Background.ssk";
			}
			else
			{
				// Any other name is appended directly, so it must start with a path separator.
				return Application.StartupPath + fileName;
			}
		}
		
		//获取字符型非托管指针
		public static IntPtr StringToInptr(string value)
		{
			// The caller owns this memory and must release it with Marshal.FreeHGlobal.
			return Marshal.StringToHGlobalAnsi(value);

		}

		//获取非托管字符
		public static string InptrToString(IntPtr value)
		{
			return Marshal.PtrToStringAnsi(value);
		}
		[DllImport("user32" )]
		public static extern bool HideCaret(IntPtr hWnd);
		
		public static System.Drawing.Color g_SelectedColor=System.Drawing.Color.BurlyWood;
	}
}
