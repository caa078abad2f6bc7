using System.Windows.Forms;

namespace ImageEditor
{
    /// <summary>
    /// Arrow direction for SplitterButton. TOP is 3, so the values are not contiguous.
    /// </summary>
    public enum Toword
    {
        LEFT = 0, RIGHT = 1, TOP = 3, BUTTOM = 4
    }
}
