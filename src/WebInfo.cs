// Stand-in: this panel stands for the maker's web page, which is not rebuilt here.
// It is a plain UserControl that only says so.
using System.Windows.Forms;

namespace ImageEditor
{
    /// <summary>
    /// 未转换时显示在窗口底部的网页信息区 (替身)
    /// </summary>
    public class WebInfo : UserControl
    {
        public WebInfo()
        {
            Label info = new Label();
            info.Dock = DockStyle.Fill;
            info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            info.Text = "网页信息区 (此处原为网页, 未包含在本程序中)";
            Controls.Add(info);
        }
    }
}
