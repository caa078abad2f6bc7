using System.Windows.Forms;
using ImageEditor.Config;
using ImageEditor.PropCategory;


namespace ImageEditor.Controls
{
    #region 声明
    /// <summary>
    /// Raised when the watermark position selection changes.
    /// </summary>
    public delegate void WaterMarkPosChanged_handler(object sender, WaterMarkPosArgs e);
    #endregion
}
