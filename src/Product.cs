/*
 * A fixed-size About dialog shows the application's product name and version on two lines. It has
 * a single button that both Enter and Escape trigger, and that button closes the form with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ImageEditor
{
    /// <summary>
    /// 关于: 程序名称和版本
    /// </summary>
    public class Product : Form
    {
        public Product()
        {
            Text = "关于";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 120);
            Label info = new Label();
            info.Name = "ProductInfo";
            info.Dock = DockStyle.Fill;
            info.TextAlign = ContentAlignment.MiddleCenter;
            info.Text = Application.ProductName + "\r\n版本 " + Application.ProductVersion;
            Button ok = new Button();
            ok.Name = "CloseBt";
            ok.Text = "确  定";
            ok.Dock = DockStyle.Bottom;
            ok.DialogResult = DialogResult.OK;
            Controls.Add(info);
            Controls.Add(ok);
            AcceptButton = ok;
            // The same button is also the CancelButton, so Escape returns OK rather than Cancel.
            CancelButton = ok;
        }
    }
}
