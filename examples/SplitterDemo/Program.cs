/*
 * Builds a window where a left-docked panel sits beside a narrow strip that holds a
 * SplitterButton. The button reports clicks and hovers through a message callback. The form
 * answers by showing or hiding the panel and printing the hover keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ImageEditor;
using ImageEditor.PropCategory;

namespace SplitterDemo
{
    /// <summary>
    /// A window with a panel at its left and a SplitterButton beside it: a click hides or shows
    /// the panel, and the hover messages are written to standard output.
    /// </summary>
    class DemoForm : Form
    {
        private Panel m_panel = new Panel();
        private Panel m_strip = new Panel();
        private SplitterButton m_button;

        public DemoForm()
        {
            Text = "SplitterButton";
            ClientSize = new Size(400, 240);
            m_panel.Dock = DockStyle.Left;
            m_panel.Width = 200;
            m_panel.BackColor = Color.SteelBlue;
            m_strip.Dock = DockStyle.Left;
            m_strip.Width = 12;
            // The button is sized from the strip width and the client height, and
            // OnSplitterMessage is its callback. AjustControlToCenter runs once orientation,
            // direction and width are set, using the same measurements.
            m_button = new SplitterButton(m_strip.Width, ClientSize.Height, new utility.MsgEventHandler(OnSplitterMessage));
            m_button.Orientation = Orientation.Vertical;
            m_button.toward = Toword.LEFT;
            m_button.Width = 10;
            m_button.AjustControlToCenter(m_strip.Width, ClientSize.Height);
            m_strip.Controls.Add(m_button);
            // The strip is added before the panel. Left-docked controls added later are laid out
            // first, so the panel takes the left edge and the strip sits to its right.
            Controls.Add(m_strip);
            Controls.Add(m_panel);
        }

        private void OnSplitterMessage(object sender, utility.MsgEventArgs e)
        {
            object collapsed;
            // The click entry's value is cast to bool and read as "collapsed", so the panel shows
            // when it is false. A message without that key leaves visibility unchanged.
            if (e.Message.TryGetValue(utility.EVENT_TYPE.SPLITTER_BT_CLICK.ToString(), out collapsed))
            {
                m_panel.Visible = !(bool)collapsed;
            }
            foreach (string key in e.Message.Keys)
            {
                if (key == utility.EVENT_TYPE.SPLITTER_BT_MENTER.ToString() || key == utility.EVENT_TYPE.SPLITTER_BT_MLEAVE.ToString())
                {
                    Console.WriteLine(key);
                }
            }
        }

        [STAThread]
        static void Main()
        {
            Application.Run(new DemoForm());
        }
    }
}
