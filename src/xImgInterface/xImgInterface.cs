/*
 * Batch image conversion: callers record options through the Add* methods and PushFileList, then
 * DoImageModification runs the batch on a background thread. That thread expands folders, resizes,
 * watermarks, re-encodes and writes each image. Progress goes as custom messages to the control
 * whose handle is in hWnd, delivered on that control's UI thread. Text is passed as unmanaged
 * string pointers that are freed after delivery. The worker reads the option fields directly, so
 * the options and file list are set first and DoImageModification is called last.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ImageEditor.PropCategory;

namespace xImgInterface
{
    /// <summary>
    /// 输出格式, DEFALUT 保持原文件格式; 配置文件按整数保存
    /// </summary>
    public enum FILE_TYPE
    {
        DEFALUT,
        PNG,
        BMP,
        ICO,
        JPEG,
        GIF,
        TIF
    }

    /// <summary>
    /// 缩放方式
    /// </summary>
    public enum IMG_METOD_TYPE
    {
        DEFAULT,
        SIZE_RESTRICT,
        SIZE_SCALE
    }

    /// <summary>
    /// 发给窗口的自定义消息(WM_USER 之上, 与 utility.MSG_SET_* 不重叠)
    /// </summary>
    public enum UserIndentifyMessage
    {
        /// <summary>
        /// 0x400 is WM_USER, so the values run from 1124 (MSG_USER_PROCESSCOMPLETE) up by one to
        /// 1128 (MSG_USER_STARTINFO).
        /// </summary>
        MSG_USER_PROCESSCOMPLETE = 0x400 + 100,
        MSG_USER_FILELISTCOUNT,
        MSG_USER_NEWBEGIN,
        MSG_USER_HISTROY,
        MSG_USER_STARTINFO
    }

    /// <summary>
    /// 图片批量处理: Add*/Push 记录参数, DoImageModification 在后台线程执行, 进度以消息发给 hWnd
    /// </summary>
    public class xImgInterface
    {
        #region 成员变量
        /// <summary>
        /// CollectImages matches these lower-cased extensions only when scanning folders. A file
        /// named directly in the list is processed whatever its extension.
        /// </summary>
        private static readonly string[] m_imageExts = { ".png", ".bmp", ".jpg", ".jpeg", ".gif", ".ico" };
        private IntPtr m_hWnd = IntPtr.Zero;
        private bool m_bFormatConvert = false;
        /// <summary>
        /// This is the size limit in KB. 0 means no limit, because the shrink loop runs only when
        /// the value is positive.
        /// </summary>
        private int m_iFileSize = 0;
        /// <summary>
        /// This is the scale percent. 0 or less leaves the decoded size unchanged.
        /// </summary>
        private int m_iPercent = 0;
        /// <summary>
        /// This is the target box, used only when both sides are positive.
        /// </summary>
        private Size m_imgSize = Size.Empty;
        private bool m_bConstrait = false;
        private FILE_TYPE m_fileType = FILE_TYPE.DEFALUT;
        private List<string> m_fileList = new List<string>();
        private string m_destPath = null;
        private bool m_bCovered = false;
        private string m_wmPath = null;
        private string m_wmString = null;
        private Font m_wmFont = null;
        private Color m_wmColor = Color.Red;
        private Point m_wmPos = Point.Empty;
        private int m_wmAlpha = 100;
        /// <summary>
        /// Under the digit rule in WMLocation, 11000 gives position 1 (top-left) and meaning 1
        /// (percent).
        /// </summary>
        private int m_wmType = 11000;
        #endregion

        /// <summary>
        /// SendToWindow looks this handle up with Control.FromHandle, so it must belong to a
        /// control created in this process. Otherwise every message is dropped.
        /// </summary>
        public IntPtr hWnd
        {
            get { return m_hWnd; }
            set { m_hWnd = value; }
        }

        public void AddFormatConvert()
        {
            m_bFormatConvert = true;
        }

        /// <param name="iFileSize">文件大小上限(KB)</param>
        public void AddBasedOnFileSize(int iFileSize)
        {
            m_iFileSize = iFileSize;
        }

        public void AddBasedOnImgSize(int width, int height, bool bConstrait)
        {
            m_imgSize = new Size(width, height);
            m_bConstrait = bConstrait;
        }

        public void AddBasedOnPercent(int percent)
        {
            m_iPercent = percent;
        }

        /// <summary>
        /// bReserved 没有作用; 水印参数以 AddBasedOn*WM 为准
        /// </summary>
        public void PushFileList(FILE_TYPE type, List<string> fileList, string destPath, bool bCovered, bool bReserved, string wmImagePath, string wmString)
        {
            m_fileType = type;
            // The list is copied, so later changes to the caller's list do not reach the batch.
            // destPath is read only when bCovered is false.
            m_fileList = new List<string>(fileList);
            m_destPath = destPath;
            m_bCovered = bCovered;
        }

        public void AddBasedOnImageWM(string path, int x, int y, int alpha, int wmType)
        {
            m_wmPath = path;
            SetWMPosition(x, y, alpha, wmType);
        }

        public void AddBasedOnStringWM(string text, int x, int y, int alpha, Font font, Color color, int wmType)
        {
            m_wmString = text;
            // The font is cloned, so the caller may dispose its own font afterwards.
            m_wmFont = (Font)font.Clone();
            m_wmColor = color;
            SetWMPosition(x, y, alpha, wmType);
        }

        /// <summary>
        /// Both watermark kinds share this one position, opacity and type, so whichever
        /// AddBasedOn*WM call comes last sets them for both.
        /// </summary>
        private void SetWMPosition(int x, int y, int alpha, int wmType)
        {
            m_wmPos = new Point(x, y);
            m_wmAlpha = alpha;
            m_wmType = wmType;
        }

        public void DoImageModification()
        {
            // This returns at once. Because the thread is a background thread, it does not keep
            // the process alive, so a batch still running when the last foreground thread ends is
            // cut off.
            Thread worker = new Thread(new ThreadStart(ProcessAll));
            worker.IsBackground = true;
            worker.Start();
        }

        #region 处理过程
        /// <summary>
        /// Runs on the worker thread. It builds a flat file list, reports its count and a start
        /// line, loads the image watermark once, converts each file and ends with a summary. A
        /// folder or file that fails is reported and skipped, and the loop goes on.
        /// </summary>
        private void ProcessAll()
        {
            List<string> files = new List<string>();
            foreach (string item in m_fileList)
            {
                try
                {
                    // Folders are expanded recursively. Any other non-blank entry is kept even if
                    // no such file exists, so it fails later in ProcessFile and counts as a
                    // failure.
                    if (Directory.Exists(item))
                        CollectImages(item, files);
                    else if (item != null && item.Trim() != string.Empty)
                        files.Add(item);
                }
                catch (Exception err)
                {
                    Trace.WriteLine("CollectImages error:" + err.Message);
                    SendText(UserIndentifyMessage.MSG_USER_HISTROY, "无法读取文件夹:" + item + " " + err.Message, null);
                }
            }
            // The count travels as the wParam value itself, not as a pointer, so bFree stays false
            // and nothing is freed.
            SendToWindow(UserIndentifyMessage.MSG_USER_FILELISTCOUNT, (IntPtr)files.Count, IntPtr.Zero);
            SendText(UserIndentifyMessage.MSG_USER_STARTINFO, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " 开始转换 " + files.Count + " 个文件", null);
            Image wmImage = null;
            if (m_wmPath != null)
            {
                try
                {
                    // If the watermark image cannot be read, the batch runs without it, and a text
                    // watermark is still drawn.
                    wmImage = ReadImage(m_wmPath);
                }
                catch (Exception err)
                {
                    SendText(UserIndentifyMessage.MSG_USER_HISTROY, "水印图片无法读取:" + m_wmPath + " " + err.Message, null);
                }
            }
            int iFailed = 0;
            foreach (string file in files)
            {
                try
                {
                    string strOut = ProcessFile(file, wmImage);
                    // A success carries the output path in lParam, while the failure message below
                    // sends IntPtr.Zero there.
                    SendText(UserIndentifyMessage.MSG_USER_PROCESSCOMPLETE, file + " => ", strOut);
                }
                catch (Exception err)
                {
                    iFailed++;
                    Trace.WriteLine("ProcessFile error:" + err.Message);
                    SendText(UserIndentifyMessage.MSG_USER_PROCESSCOMPLETE, "转换失败:" + file + " " + err.Message, null);
                }
            }
            if (wmImage != null)
                wmImage.Dispose();
            // The success count is the total minus the failures. For example, 10 files with 2
            // exceptions reports 8 and 2.
            SendText(UserIndentifyMessage.MSG_USER_HISTROY, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " 转换结束: 成功 " + (files.Count - iFailed) + " 个, 失败 " + iFailed + " 个", null);
        }

        private static void CollectImages(string strPath, List<string> files)
        {
            // A folder's own files are added first, then each subfolder depth-first. An unreadable
            // subfolder throws out of the whole call to ProcessAll's handler, and files added
            // before the throw stay in the list.
            foreach (string item in Directory.GetFiles(strPath))
            {
                if (Array.IndexOf(m_imageExts, Path.GetExtension(item).ToLower()) >= 0)
                    files.Add(item);
            }
            foreach (string item in Directory.GetDirectories(strPath))
            {
                CollectImages(item, files);
            }
        }

        /// <summary>
        /// 经 FileStream 读入, 以便 MONO_IOMAP 处理反斜杠路径; 返回的位图不占用文件
        /// </summary>
        internal static Bitmap ReadImage(string path)
        {
            // The file is copied into memory and closed before decoding, and the image is built
            // from that copy.
            using (MemoryStream ms = new MemoryStream())
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                    fs.CopyTo(ms);
                ms.Position = 0;
                if (Path.GetExtension(path).ToLower() == ".ico")
                {
                    // The constructor asks for a 256×256 icon and picks the entry in the file
                    // closest to that size.
                    using (Icon icon = new Icon(ms, 256, 256))
                        return icon.ToBitmap();
                }
                // Image.FromStream needs its stream open for the life of the image. Returning a
                // new Bitmap copy lets the stream-backed image be disposed along with the stream.
                using (Image img = Image.FromStream(ms))
                    return new Bitmap(img);
            }
        }

        private string ProcessFile(string file, Image wmImage)
        {
            string strExt = Path.GetExtension(file);
            // With conversion off, the type comes from the source extension and the extension is
            // kept exactly as written. For example, photo.JPG stays JPEG and is written as
            // photo.JPG.
            FILE_TYPE type = m_bFormatConvert ? m_fileType : TypeFromExtension(strExt);
            if (m_bFormatConvert)
                strExt = ExtensionOf(type);
            Bitmap bmp = ReadImage(file);
            try
            {
                Size size = bmp.Size;
                if (m_iPercent > 0)
                    size = new Size(Math.Max(1, size.Width * m_iPercent / 100), Math.Max(1, size.Height * m_iPercent / 100));
                if (m_imgSize.Width > 0 && m_imgSize.Height > 0)
                    size = FitSize(size, m_imgSize, m_bConstrait);
                // 图标项宽高最大 255: 256 在文件中记为 0, Mono 的 Icon 会读成 0
                if (type == FILE_TYPE.ICO)
                    size = FitSize(size, new Size(Math.Min(255, size.Width), Math.Min(255, size.Height)), true);
                // Resize disposes the old bitmap and returns a new one, so bmp always holds the
                // bitmap that the finally block disposes.
                if (size != bmp.Size)
                    bmp = Resize(bmp, size);
                // Watermarks are drawn after resizing, so their positions and offsets are in
                // output pixels.
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    if (wmImage != null)
                        DrawImageWM(g, bmp.Size, wmImage);
                    // A watermark text of exactly "=+=" is replaced with the source file's last
                    // write time.
                    if (m_wmString != null && m_wmString != string.Empty)
                        DrawStringWM(g, bmp.Size, m_wmString == "=+=" ? File.GetLastWriteTime(file).ToString("yyyy-MM-dd HH:mm:ss") : m_wmString);
                }
                // When the file is too large, JPEG quality steps down 90, 70, 50, 30, 10 first.
                // After that, and for every other format, each pass scales to 80%: for example,
                // 1000×800 becomes 800×640, then 640×512. At 1×1 it throws, and that counts as a
                // failure.
                int quality = 90;
                byte[] data = Encode(bmp, type, quality);
                // The limit is computed as a long so large KB values cannot overflow int. For
                // example, 200 KB gives a limit of 204800 bytes.
                long limit = (long)m_iFileSize * 1024;
                while (m_iFileSize > 0 && data.Length > limit)
                {
                    if (type == FILE_TYPE.JPEG && quality > 10)
                        quality -= 20;
                    else if (bmp.Width > 1 || bmp.Height > 1)
                        bmp = Resize(bmp, new Size(Math.Max(1, bmp.Width * 8 / 10), Math.Max(1, bmp.Height * 8 / 10)));
                    else
                        throw new Exception("无法缩小到 " + m_iFileSize + "KB 以内");
                    data = Encode(bmp, type, quality);
                }
                // 界面给出的路径以反斜杠连接; 非 Windows 上换成本机分隔符
                string strDir = m_bCovered ? Path.GetDirectoryName(file) : m_destPath.Replace('\\', Path.DirectorySeparatorChar);
                // GetDirectoryName returns an empty string for a bare file name. The folder step
                // is then skipped, and the file is written relative to the current directory.
                if (strDir != string.Empty)
                    Directory.CreateDirectory(strDir);
                string strOut = Path.Combine(strDir, Path.GetFileNameWithoutExtension(file) + strExt);
                using (FileStream fs = new FileStream(strOut, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(data, 0, data.Length);
                }
                return strOut;
            }
            finally
            {
                bmp.Dispose();
            }
        }

        /// <summary>
        /// Unrecognized extensions map to PNG. Without conversion, such a source, for example
        /// x.tga, is written as PNG data under its own extension.
        /// </summary>
        private static FILE_TYPE TypeFromExtension(string strExt)
        {
            switch (strExt.ToLower())
            {
                case ".bmp": return FILE_TYPE.BMP;
                case ".ico": return FILE_TYPE.ICO;
                case ".jpg":
                case ".jpeg": return FILE_TYPE.JPEG;
                case ".gif": return FILE_TYPE.GIF;
                case ".tif":
                case ".tiff": return FILE_TYPE.TIF;
                default: return FILE_TYPE.PNG;
            }
        }

        /// <summary>
        /// This is called only when converting, so a requested DEFALUT type ends up as PNG with
        /// ".png".
        /// </summary>
        private static string ExtensionOf(FILE_TYPE type)
        {
            switch (type)
            {
                case FILE_TYPE.BMP: return ".bmp";
                case FILE_TYPE.ICO: return ".ico";
                case FILE_TYPE.JPEG: return ".jpg";
                case FILE_TYPE.GIF: return ".gif";
                case FILE_TYPE.TIF: return ".tif";
                default: return ".png";
            }
        }

        /// <summary>
        /// bConstrait: 保持比例放入 box 内的最大尺寸; 否则正好是 box
        /// </summary>
        private static Size FitSize(Size size, Size box, bool bConstrait)
        {
            // Without bConstrait the box is returned as is, stretching the image.
            if (!bConstrait)
                return box;
            // The smaller ratio wins and results are truncated. For example, 400×300 into 200×200
            // gives a scale of 0.5 and a size of 200×150. Small images are enlarged: 100×100 into
            // 200×200 gives 200×200.
            double scale = Math.Min((double)box.Width / size.Width, (double)box.Height / size.Height);
            return new Size(Math.Max(1, (int)(size.Width * scale)), Math.Max(1, (int)(size.Height * scale)));
        }

        private static Bitmap Resize(Bitmap src, Size size)
        {
            // A new 32-bit ARGB bitmap keeps transparency whatever the source format was. The
            // source is disposed, so callers must only use the returned bitmap.
            Bitmap bmp = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(src, new Rectangle(Point.Empty, size));
            }
            src.Dispose();
            return bmp;
        }

        /// <summary>
        /// wmType: 万位为位置(1左上 2左下 3中间 4右上 5右下), 千位为 x,y 的含义(1百分比 2像素偏移)
        /// </summary>
        private Point WMLocation(Size img, Size mark)
        {
            // Offsets are pixels only when the thousands digit is 2, and any other digit reads
            // them as percent of the image. For example, 11000 with x=10 and y=5 on an 800×600
            // image gives (80,30).
            int dx = m_wmPos.X, dy = m_wmPos.Y;
            if ((m_wmType / 1000) % 10 != 2)
            {
                dx = img.Width * m_wmPos.X / 100;
                dy = img.Height * m_wmPos.Y / 100;
            }
            // Offsets count inward from the chosen corner and are added to the centre. Unlisted
            // position digits use top-left. For example, 52000 with offsets 10,10 puts a 100×50
            // mark on an 800×600 image at (690,540).
            switch (m_wmType / 10000)
            {
                case 2: return new Point(dx, img.Height - mark.Height - dy);
                case 3: return new Point((img.Width - mark.Width) / 2 + dx, (img.Height - mark.Height) / 2 + dy);
                case 4: return new Point(img.Width - mark.Width - dx, dy);
                case 5: return new Point(img.Width - mark.Width - dx, img.Height - mark.Height - dy);
                default: return new Point(dx, dy);
            }
        }

        private void DrawImageWM(Graphics g, Size img, Image wmImage)
        {
            ColorMatrix matrix = new ColorMatrix();
            // Matrix33 scales each pixel's alpha, so 50 draws the mark at half its own opacity.
            matrix.Matrix33 = m_wmAlpha / 100f;
            using (ImageAttributes attr = new ImageAttributes())
            {
                attr.SetColorMatrix(matrix);
                Point pt = WMLocation(img, wmImage.Size);
                g.DrawImage(wmImage, new Rectangle(pt, wmImage.Size), 0, 0, wmImage.Width, wmImage.Height, GraphicsUnit.Pixel, attr);
            }
        }

        private void DrawStringWM(Graphics g, Size img, string text)
        {
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // The text is measured with the watermark font so its box can be placed like an image
            // mark. Ceiling rounds the fractional size up.
            Size mark = Size.Ceiling(g.MeasureString(text, m_wmFont));
            // The color's alpha is scaled by the percent. For example, alpha 255 at 40 gives 102.
            // The result must stay within 0..255 for FromArgb.
            using (Brush brush = new SolidBrush(Color.FromArgb(m_wmColor.A * m_wmAlpha / 100, m_wmColor)))
            {
                g.DrawString(text, m_wmFont, brush, WMLocation(img, mark));
            }
        }

        private static byte[] Encode(Bitmap bmp, FILE_TYPE type, int quality)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                switch (type)
                {
                    case FILE_TYPE.ICO:
                        WriteIcon(bmp, ms);
                        break;
                    case FILE_TYPE.JPEG:
                        EncoderParameters param = new EncoderParameters(1);
                        param.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
                        // Only JPEG takes the quality parameter, which is why the shrink loop
                        // resizes the other formats instead. The encoder is found among the
                        // installed ones by its format GUID.
                        bmp.Save(ms, Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid), param);
                        break;
                    case FILE_TYPE.BMP:
                        bmp.Save(ms, ImageFormat.Bmp);
                        break;
                    case FILE_TYPE.GIF:
                        bmp.Save(ms, ImageFormat.Gif);
                        break;
                    case FILE_TYPE.TIF:
                        bmp.Save(ms, ImageFormat.Tiff);
                        break;
                    default:
                        bmp.Save(ms, ImageFormat.Png);
                        break;
                }
                // The encoded bytes are returned so their length can be checked against the limit
                // before anything is written.
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 一个 32 位 BMP 图标项的 .ico 文件 (宽高不超过 255)
        /// </summary>
        private static void WriteIcon(Bitmap bmp, Stream stream)
        {
            int w = bmp.Width, h = bmp.Height;
            // Each AND-mask row is padded to a multiple of 32 bits. For example, width 48 gives
            // (48+31)/32 = 2 words, which is 8 bytes.
            int maskStride = ((w + 31) / 32) * 4;
            // The data size is a 40-byte header, 4 bytes per pixel and the mask. For example, a
            // 16×16 icon gives 40 + 1024 + 64 = 1128.
            int dataSize = 40 + w * h * 4 + maskStride * h;
            BinaryWriter bw = new BinaryWriter(stream);
            // The icon header is reserved 0, type 1 (icon) and an image count of 1.
            bw.Write((short)0); bw.Write((short)1); bw.Write((short)1);
            // Width and height are stored as single bytes, which is why entries stay at 255 or
            // less. Then come a color count of 0 and a reserved 0.
            bw.Write((byte)w); bw.Write((byte)h); bw.Write((byte)0); bw.Write((byte)0);
            // These are 1 plane, 32 bits per pixel, the data size, and offset 22 (a 6-byte header
            // plus one 16-byte entry).
            bw.Write((short)1); bw.Write((short)32); bw.Write(dataSize); bw.Write(6 + 16);
            // In the BITMAPINFOHEADER the height is doubled because icon image data holds the
            // color rows followed by the mask rows.
            bw.Write(40); bw.Write(w); bw.Write(h * 2); bw.Write((short)1); bw.Write((short)32);
            // Compression is 0 (uncompressed), then the image size, then resolution and color
            // counts of 0.
            bw.Write(0); bw.Write(w * h * 4 + maskStride * h); bw.Write(0); bw.Write(0); bw.Write(0); bw.Write(0);
            // Rows are written bottom-up as BMP data requires. ToArgb written little-endian gives
            // blue, green, red, alpha byte order.
            for (int y = h - 1; y >= 0; y--)
                for (int x = 0; x < w; x++)
                    bw.Write(bmp.GetPixel(x, y).ToArgb());
            // No mask bits are set, so the alpha channel alone decides transparency.
            bw.Write(new byte[maskStride * h]);
            // The writer is flushed but not disposed, so the MemoryStream stays open for Encode's
            // ToArray.
            bw.Flush();
        }
        #endregion

        #region 窗口消息
        /// <summary>
        /// 文本以 ANSI 指针传递, 送达后释放
        /// </summary>
        private void SendText(UserIndentifyMessage msg, string wParam, string lParam)
        {
            // A null lParam becomes IntPtr.Zero. bFree asks SendToWindow to release both pointers
            // with FreeHGlobal once the message is done.
            SendToWindow(msg, utility.StringToInptr(wParam), lParam == null ? IntPtr.Zero : utility.StringToInptr(lParam), true);
        }

        /// <summary>
        /// 在窗口的界面线程上交给它的 WndProc; 窗口已不在时丢弃消息
        /// </summary>
        private void SendToWindow(UserIndentifyMessage msg, IntPtr wParam, IntPtr lParam, bool bFree = false)
        {
            try
            {
                // Control.FromHandle returns null for IntPtr.Zero or a handle that belongs to no
                // control in this process.
                Control target = Control.FromHandle(m_hWnd);
                if (target != null && !target.IsDisposed)
                {
                    // BeginInvoke queues the call on the control's UI thread and returns at once,
                    // so the worker never waits. The text stays valid only while the message is
                    // handled, because it is freed right after.
                    target.BeginInvoke(new MethodInvoker(delegate
                    {
                        try
                        {
                            Message m = Message.Create(m_hWnd, (int)msg, wParam, lParam);
                            // The message goes straight to the control's window target, and so to
                            // its WndProc chain, without passing through the system message queue.
                            target.WindowTarget.OnMessage(ref m);
                        }
                        catch (Exception err)
                        {
                            Trace.WriteLine("SendToWindow error:" + err.Message);
                        }
                        FreeText(wParam, lParam, bFree);
                    }));
                    // Returning here leaves freeing to the queued delegate, since the pointers are
                    // still needed until it runs.
                    return;
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine("SendToWindow error:" + err.Message);
            }
            // This is reached when the control is missing or BeginInvoke throws, so the text is
            // freed at once.
            FreeText(wParam, lParam, bFree);
        }

        private static void FreeText(IntPtr wParam, IntPtr lParam, bool bFree)
        {
            // Count messages carry plain numbers rather than allocated pointers, so there is
            // nothing to free.
            if (!bFree)
                return;
            if (wParam != IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(wParam);
            if (lParam != IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.FreeHGlobal(lParam);
        }
        #endregion
    }
}
