/*
 * A flat button that shows a collapse or expand arrow for a splitter and reports clicks and mouse
 * enter and leave to its parent through a single callback. VerifyImg and ChangeImag choose among
 * four resource images from the orientation and the toward direction, and size the button's height
 * when vertical or its width when horizontal to match the image. A click flips the collapsed flag,
 * swaps the image, then sends the new flag in a dictionary keyed by the event name. The parent
 * repositions the button with AjustControlToCenter when its own area changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using ImageEditor.PropCategory;
namespace ImageEditor
{
    public class SplitterButton : System.Windows.Forms.Button
    {
        /// <summary>
        /// A single callback receives all three notifications; when it is null, the button still
        /// toggles its image but reports nothing.
        /// </summary>
        private utility.MsgEventHandler m_parent;
        private Image m_collapsImg = null;
        private Image m_ShowImg = null;
        private bool m_bCollaps = false;
        private Orientation m_Orientation;
        private Toword m_toward;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The area last given for centring; only its width and height affect positioning.
        /// </summary>
        private Rectangle m_rect = Rectangle.Empty;

        public System.Windows.Forms.Orientation Orientation
        {
            get { return m_Orientation; }
            set
            {
                if (value != m_Orientation)
                {
                    m_Orientation = value;
                    // Both images are rebuilt for the new orientation, and the current collapsed
                    // state is shown again so the visible image matches it after the switch.
                    bool bCollaps = m_bCollaps;
                    VerifyImg();
                    ChangeImag(bCollaps, false);
                }
                else
                {
                    m_Orientation = value;
                }
            }
        }
        public Toword toward
        {
            get { return m_toward; }
            set
            {
                m_toward = value;
                // Rebuilding the images also resets the state to expanded, so a collapsed button
                // shows as expanded after toward changes.
                VerifyImg();
            }
        }
        public Image collapedImg
        {
            get { return m_collapsImg; }
            set
            {
                m_collapsImg = value;
            }
        }
        public Image ShowedImg
        {
            get { return m_ShowImg; }
            set { m_ShowImg = value; }
        }
        /// <summary>
        /// The current images are disposed before being replaced, so any Image previously obtained
        /// through collapedImg or ShowedImg becomes unusable.
        /// </summary>
        public void VerifyImg()
        {
            try
            {
                if (m_collapsImg != null)
                {
                    m_collapsImg.Dispose();
                }
                if (m_ShowImg != null)
                {
                    m_ShowImg.Dispose();
                }
                if (m_Orientation == Orientation.Vertical)
                {
                    // The collapsed and shown images swap with direction: for RIGHT the collapsed
                    // state uses the Showed image, otherwise the Collapsed one. The horizontal
                    // branch does the same with BUTTOM and the v-prefixed images.
                    if (toward == Toword.RIGHT)
                    {
                        m_collapsImg = ImgBatConvert.Resources.Showed;
                        m_ShowImg = ImgBatConvert.Resources.Collapsed;
                    }
                    else
                    {
                        m_collapsImg = ImgBatConvert.Resources.Collapsed;
                        m_ShowImg = ImgBatConvert.Resources.Showed;
                    }
                    // Vertical orientation fixes the height to the image and leaves the width as
                    // it is.
                    this.Height = m_collapsImg.Height;
                }
                else
                {
                    if (toward == Toword.BUTTOM)
                    {
                        m_collapsImg = ImgBatConvert.Resources.vShowed;
                        m_ShowImg = ImgBatConvert.Resources.vCollapsed;

                    }
                    else
                    {
                        m_collapsImg = ImgBatConvert.Resources.vCollapsed;
                        m_ShowImg = ImgBatConvert.Resources.vShowed;
                    }
                    this.Width = m_collapsImg.Width;
                }
                // Ends by showing the expanded image and clearing the collapsed flag.
                ChangeImag(false, false);
            }
            catch (Exception err)
            {
                Trace.WriteLine("VerifyImg failue:" + err.Message);
            }
        }

        /// <summary>
        /// bReload forces the image to be fetched again from resources even if one is already held;
        /// otherwise the held image is reused and the size is not touched.
        /// </summary>
        public void ChangeImag(bool bCollapes,bool bReload)
        {
            try
            {
                // The flag is stored first, so it holds the requested state even if loading the
                // image throws.
                m_bCollaps = bCollapes;
                if (bCollapes)
                {
                    if (m_collapsImg == null || bReload)
                    {
                        if (m_Orientation == Orientation.Vertical)
                        {
                            
                            if (toward == Toword.RIGHT)
                            {
                                m_collapsImg = ImgBatConvert.Resources.Showed;
                            }
                            else
                            {
                                m_collapsImg = ImgBatConvert.Resources.Collapsed;
                            }
                            this.Height = m_collapsImg.Height;
                        }
                        else
                        {
                            if (toward == Toword.BUTTOM)
                            {
                                m_collapsImg = ImgBatConvert.Resources.vShowed;
                                
                            }
                            else
                            {
                                m_collapsImg = ImgBatConvert.Resources.vCollapsed;
                            }
                            this.Width = m_collapsImg.Width;
                        }
                    }
                    this.Image = m_collapsImg;
                }
                else
                {
                    if (m_ShowImg == null || bReload)
                    {
                        if (m_Orientation == Orientation.Vertical)
                        {
                            
                            if (toward == Toword.RIGHT)
                            {
                                m_ShowImg = ImgBatConvert.Resources.Collapsed;
                            }
                            else
                            {
                                m_ShowImg = ImgBatConvert.Resources.Showed;
                            }
                            this.Height = m_ShowImg.Height;
                        }
                        else
                        {
                            if (toward == Toword.BUTTOM)
                            {
                                m_ShowImg = ImgBatConvert.Resources.vCollapsed;
                            }
                            else
                            {
                                m_ShowImg = ImgBatConvert.Resources.vShowed;
                            }
                            this.Width = m_ShowImg.Width;
                        }
                    }
                    this.Image = m_ShowImg;
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine("ChangeImag error:" + err.Message);
            }
        }
        /// <summary>
        /// The expanded image is loaded at once; Orientation still has its default, Horizontal, so
        /// the horizontal branch picks the image and sets the width.
        /// </summary>
        public SplitterButton(Rectangle rect,utility.MsgEventHandler parentHander)
        {
            m_rect = rect;
            m_parent = parentHander;
            InitializeComponent();
            ChangeImag(false,false);
        }
        /// <summary>
        /// Works like the Rectangle constructor but places the area at the origin; a failure is
        /// only traced, which can leave the button partly set up.
        /// </summary>
        public SplitterButton(int width,int height,utility.MsgEventHandler parentHander)
        {
            try
            {
                m_rect.X = 0; m_rect.Y = 0;
                m_rect.Width = width; m_rect.Height = height;
                m_parent = parentHander;
                InitializeComponent();
                ChangeImag(false,false);
            }
            catch (Exception err)
            {
                Trace.WriteLine("SplitterButton error: " + err.Message);
            }
        }
        /// <summary>
        /// Paint exceptions are traced and swallowed, so they do not propagate out of the paint
        /// handler.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {
                base.OnPaint(pe);
            }
            catch (Exception err)
            {
                Trace.WriteLine(" Button OnPaint error:" + err.Message);
            }
        }
        /// <param name="rect">父窗口重画面rect</param>
        public void AjustControlToCenter(Rectangle rect)
        {
            try
            {
                // rect is stored even when empty, and its X and Y are ignored, since Left and Top
                // are relative to the parent.
                m_rect = rect;
                if (rect != Rectangle.Empty)
                {
                    if (this.Width > rect.Width)
                    {
                        this.Width = rect.Width;
                        this.Left = 0;
                    }
                    else
                    {
                        // Example: a 100-wide area and a 20-wide button give Left = 40; a button
                        // wider than the area is shrunk to its width and placed at 0.
                        this.Left = (rect.Width - this.Width) / 2;
                    }

                    if (this.Height > rect.Height)
                    {
                        this.Top = 0; 
                        this.Height = rect.Height;
                        
                    }
                    else
                    {
                        this.Top = (rect.Height - this.Height) / 2;
                    }
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine("AjustControlToCenter error: " + err.Message);
            }
        }
        public void AjustControlToCenter(int width, int height)
        {
            try
            {
                // Only the width and height change, so X and Y kept from earlier calls still count
                // in the Empty test; the area is empty only when all four values are zero.
                m_rect.Width = width; m_rect.Height = height;
                if (m_rect != Rectangle.Empty)
                {
                    if (this.Width > m_rect.Width)
                    {
                        // A button wider than the area becomes 4 pixels wider than it and starts
                        // at -2, overhanging 2 pixels on each side; for a 10-wide area it becomes
                        // 14 wide at Left -2.
                        this.Width = m_rect.Width + 4;
                        this.Left = -2;
                    }
                    else
                    {
                        this.Left = (m_rect.Width - this.Width) / 2;
                    }

                    if (this.Height > m_rect.Height)
                    {
                        this.Top = 0;
                        // height equals m_rect.Height here, so the button is cut to the area's
                        // height and pinned to the top.
                        this.Height = height;

                    }
                    else
                    {
                        this.Top = (m_rect.Height - this.Height) / 2;
                    }
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine("AjustControlToCenter error: " + err.Message);
            }
        }

        private void SplitterButton_Click(object sender, EventArgs e)
        {
            try
            {
                // ChangeImag stores the toggled value again, so the shown image and the reported
                // state match.
                m_bCollaps = !m_bCollaps;
                ChangeImag(m_bCollaps, false);

                if (m_parent != null)
                {
                    Dictionary<string, object> dictionary = new Dictionary<string, object>();
                    // The key is the enum member name SPLITTER_BT_CLICK, and the value is true
                    // when the button is now in the collapsed state.
                    dictionary.Add(utility.EVENT_TYPE.SPLITTER_BT_CLICK.ToString(), m_bCollaps);
                    utility.MsgEventArgs msg = new utility.MsgEventArgs(dictionary);
                    m_parent(this, msg);
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine("SplitterButton_Click error: " + err.Message);
            }
        }

        private void SplitterButton_MouseEnter(object sender, EventArgs e)
        {
            if (m_parent != null)
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                // Enter and leave carry no data, only their key with a null value.
                dictionary.Add(utility.EVENT_TYPE.SPLITTER_BT_MENTER.ToString(), null);
                utility.MsgEventArgs msg = new utility.MsgEventArgs(dictionary);
                m_parent(this, msg);
            }
        }

        private void SplitterButton_MouseLeave(object sender, EventArgs e)
        {
            if (m_parent != null)
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add(utility.EVENT_TYPE.SPLITTER_BT_MLEAVE.ToString(), null);
                utility.MsgEventArgs msg = new utility.MsgEventArgs(dictionary);
                m_parent(this, msg);
            }
        }

        /// <summary>
        /// Also disposes both arrow images, one of which is normally the button's current Image
        /// too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && m_collapsImg != null)
            {
                m_collapsImg.Dispose();
            }
            if (disposing && m_ShowImg != null)
            {
                m_ShowImg.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.MouseLeave += new System.EventHandler(this.SplitterButton_MouseLeave);
            this.Click += new System.EventHandler(this.SplitterButton_Click);
            this.MouseEnter += new System.EventHandler(this.SplitterButton_MouseEnter);
            this.ResumeLayout(false);
        }
    }
}
