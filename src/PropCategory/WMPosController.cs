/*
 * Keeps a position rectangle that starts as Rectangle.Empty. It also offers mouse down, move and
 * up handlers whose signatures match MouseEventHandler, so each can be attached to a control's
 * mouse events.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ImageEditor.PropCategory
{
    internal class WMPosController
    {
        #region Member Variable Definitions
        //record position
        private Rectangle m_PositionRect = Rectangle.Empty;
        #endregion

        #region mouse events
        public void PostPicCtrl_MouseDown(object sender,MouseEventArgs e)
        {
        }
        public void PostPicCtrl_MouseMove(object sender, MouseEventArgs e)
        {
        }
        public void PostPicCtrl_MouseUp(object sender, MouseEventArgs e)
        {
        }
        #endregion
    }
}
