/*
 * A modal dialog shows an image loaded through xImgInterface.ReadImage. Each click inside the
 * image makes every pixel of the clicked color transparent in the in-memory bitmap. On OK the
 * result is saved as a PNG beside the source, with "_transparent" added to its name. The bitmap is
 * disposed after the dialog closes, whether or not it was accepted.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace ImgParser
{
    /// <summary>
    /// 水印图片透明化: 单击的像素颜色在整幅图中变为透明, 确定后另存为原图旁的新 PNG
    /// </summary>
    public class PictureEditor
    {
        /// <summary>
        /// 模态显示; 确定时 strNewFile 为新文件路径, 否则保持 null
        /// </summary>
        public void ShowPixelEditor(string iPath, ref string strNewFile)
        {
            Bitmap bmp = xImgInterface.xImgInterface.ReadImage(iPath);
            using (Form dlg = new Form())
            {
                dlg.Text = "水印透明化处理 - 单击要变透明的颜色";
                dlg.StartPosition = FormStartPosition.CenterParent;
                // The width is the image width clamped to 240..800, and the height is the image
                // height capped at 600 plus 40 for the button bar. For example, a 1000×300 image
                // gives an 800×340 client area, and the scrolling panel covers the rest.
                dlg.ClientSize = new Size(Math.Min(Math.Max(bmp.Width, 240), 800), Math.Min(bmp.Height, 600) + 40);
                Panel view = new Panel();
                view.Dock = DockStyle.Fill;
                view.AutoScroll = true;
                PictureBox picture = new PictureBox();
                picture.Name = "PixelPicture";
                picture.SizeMode = PictureBoxSizeMode.AutoSize;
                picture.BackColor = Color.Silver;
                picture.Image = bmp;
                picture.MouseClick += delegate(object sender, MouseEventArgs e)
                {
                    try
                    {
                        // Clicks are used only when they fall inside the bitmap, since GetPixel
                        // throws for coordinates past its edge.
                        if (e.X < bmp.Width && e.Y < bmp.Height)
                        {
                            // Every pixel with exactly the clicked color becomes transparent.
                            // Clicks accumulate on the same bitmap, so several colors can be
                            // cleared before OK.
                            bmp.MakeTransparent(bmp.GetPixel(e.X, e.Y));
                            picture.Invalidate();
                        }
                    }
                    catch (Exception ec)
                    {
                        Trace.WriteLine("PixelPicture_MouseClick error:" + ec.Message);
                    }
                };
                view.Controls.Add(picture);
                FlowLayoutPanel buttons = new FlowLayoutPanel();
                buttons.Dock = DockStyle.Bottom;
                buttons.Height = 40;
                buttons.FlowDirection = FlowDirection.RightToLeft;
                Button cancel = new Button();
                cancel.Name = "CancelBt";
                cancel.Text = "取  消";
                cancel.DialogResult = DialogResult.Cancel;
                Button ok = new Button();
                ok.Name = "OkBt";
                ok.Text = "确  定";
                ok.DialogResult = DialogResult.OK;
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                dlg.Controls.Add(view);
                dlg.Controls.Add(buttons);
                dlg.AcceptButton = ok;
                dlg.CancelButton = cancel;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // For example, img/logo.jpg gives img/logo_transparent.png. An existing file
                    // of that name is overwritten because of FileMode.Create.
                    string strPath = Path.Combine(Path.GetDirectoryName(iPath), Path.GetFileNameWithoutExtension(iPath) + "_transparent.png");
                    using (FileStream fs = new FileStream(strPath, FileMode.Create, FileAccess.Write))
                    {
                        bmp.Save(fs, ImageFormat.Png);
                    }
                    strNewFile = strPath;
                }
            }
            bmp.Dispose();
        }
    }
}
