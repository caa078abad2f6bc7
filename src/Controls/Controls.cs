/*
 * Declares the delegate type for handlers receiving a sender and WaterMarkPosArgs.
 */
using System.Windows.Forms;

namespace ImageEditor.Controls
{
    #region 参数结构定义
    public delegate void WaterMarkPosChanged_handler(object sender, WaterMarkPosArgs e);
    #endregion
}
