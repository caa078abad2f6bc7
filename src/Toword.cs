/*
 * Names four directions with explicit values that skip 2: TOP is 3, BUTTOM 4.
 */
using System.Windows.Forms;

namespace ImageEditor
{
    public enum Toword
    {
        LEFT = 0,
        RIGHT = 1,
        TOP = 3,
        BUTTOM = 4
    }
}
