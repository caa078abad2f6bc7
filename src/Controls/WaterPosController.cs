/*
 * Lets the user drag a semi-transparent red square over the control to pick a watermark position,
 * kept as whole percentages of the control's width and height. A left press inside the square
 * starts a drag. Each move shifts the square by the pointer delta and recomputes the percentages,
 * and releasing the button ends the drag. The iTop and iLeft setters and resizing map the stored
 * percentages back to pixels, so m_TopLeft and m_rectShape must stay in step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;

namespace ImageEditor.Controls
{
	/// <summary>
	/// 水印位置设置控件
	/// </summary>
	public class WMPosController :PictureBox 
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Raised from CaculatePosition after each drag step with the new percentage position; when
		/// null, nothing is raised.
		/// </summary>
		public WaterMarkPosChanged_handler WMPosChangedEvent;  //水印位置改变事件

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// WMPosController
			// 
			this.BackColor =System.Drawing.SystemColors.Window;
			this.MouseMove +=new MouseEventHandler(WMPosController_MouseMove);
			this.MouseDown +=new MouseEventHandler(WMPosController_MouseDown);
			this.MouseUp +=new MouseEventHandler(WMPosController_MouseUp);
			this.SizeChanged +=new EventHandler(WMPosController_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Holds the marker position as whole percentages of the control size. The iTop and iLeft
		/// setters store their value here and place the marker at that share of the size.
		/// </summary>
		private Point m_TopLeft = Point.Empty;
		/// <summary>
		/// Pixel bounds of the marker; its size stays 30 by 30 and only X and Y move.
		/// </summary>
		private Rectangle m_rectShape = new Rectangle(0, 0, 30, 30);	  //水印位置矩形
		/// <summary>
		/// Pointer position at the previous drag step; Point.Empty means no drag is in progress.
		/// </summary>
		private Point m_LastClickPt=Point.Empty;
		/// <summary>
		/// Stored on the 0 to 255 alpha scale, while AlphaValue exposes it as 0 to 100.
		/// </summary>
		private int m_iAlphaValue = 50;  //透明度

		public WMPosController()
		{
			InitializeComponent();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			DrawRectangle(pe.Graphics);
		}

		public int iTop
		{
			get
			{
				return m_TopLeft.Y;
			}
			set
			{
				m_TopLeft.Y = value;
				// Integer division truncates: a value of 25 with Height 150 gives Y = 3750 / 100 =
				// 37.
				m_rectShape.Y = value * this.Height / 100;
				this.Refresh();
			}
		}

		public int iLeft
		{
			get
			{
				return m_TopLeft.X;
			}
			set
			{
				m_TopLeft.X = value;
				m_rectShape.X = value * this.Width / 100;
				this.Refresh();
			}
		}

		public int AlphaValue
		{
			get
			{
				// The round trip loses precision: setting 50 stores (int)127.5 = 127, and reading
				// it back gives (int)49.8 = 49.
				return (int)(m_iAlphaValue/255.0*100.0);
			}
			set
			{
				m_iAlphaValue = (int)(value/100.0*255.0);
				this.Refresh();
			}
		}

		private void DrawRectangle( Graphics g)
		{
			try
			{
				if (g != null)
				{      
					Color color = Color.FromArgb(m_iAlphaValue, Color.Red);
					Brush brush  = new SolidBrush(color);
					g.FillRectangle(brush , m_rectShape);
					brush.Dispose();
				}

			}
			catch(Exception ext)
			{
				Trace.WriteLine("DrawRectangle error:" + ext.Message);
			}
		}

		public void WMPosController_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if(e.Button == MouseButtons.Left)
				{
				Point ptDown=new Point(e.X,e.Y);
				// Only a left press inside the marker starts a drag; any other press clears the
				// drag state below.
				if (m_rectShape.Contains(ptDown))
				{
				    m_LastClickPt = ptDown ;
				    return;
				}
				}
				Trace.WriteLine("WMPosController_MouseDown no tach");
                m_LastClickPt=Point.Empty;
			}
			catch(Exception ext)
			{
				System.Diagnostics.Trace.WriteLine("WMPosController_MouseDown error:" + ext.Message);
			}	
		}

		public void WMPosController_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
                m_LastClickPt=Point.Empty;
			}
			catch(Exception ext)
			{
				System.Diagnostics.Trace.WriteLine("WMPosController_MouseUp error:" + ext.Message);
			}
		}

		public void WMPosController_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (e.Button== MouseButtons.Left)
				{
					if (m_LastClickPt!=Point.Empty)
					{
						Point pt_Move=new Point(e.X,e.Y);
						// Moving by the delta since the last event keeps the grab offset constant;
						// from (10,10) to (14,7) the marker shifts by (4,-3).
						m_rectShape.X+= pt_Move.X-m_LastClickPt.X ;
						m_rectShape.Y+= pt_Move.Y-m_LastClickPt.Y ;
						m_LastClickPt= pt_Move;
					  	this.Refresh() ;
						CaculatePosition() ;
					}
				}
				else
				{
					m_LastClickPt=Point.Empty; 
				}
			}
			catch(Exception ext)
			{
				System.Diagnostics.Trace.WriteLine("WMPosController_MouseMove error:" + ext.Message);
			}
		}

		/// <summary>
		/// 计算点相对位置
		/// </summary>
		private void CaculatePosition()
		{
			// Percentages are truncated: an X of 37 in a width of 150 gives 24.
			m_TopLeft.X = (int)((double)m_rectShape.X/this.Width*100.0);  //计算相对坐标
			m_TopLeft.Y=  (int)((double)m_rectShape.Y/this.Height*100.0); 
			if (WMPosChangedEvent != null)
			{
				WMPosChangedEvent(this, new WaterMarkPosArgs(this.m_TopLeft));
			}
		}

		private void WMPosController_SizeChanged(object sender, EventArgs e)
		{
			// Re-derives pixels from the percentages so the marker keeps its relative place after
			// a resize; no Refresh is called here.
			m_rectShape.X=m_TopLeft.X*this.Width/100;
			m_rectShape.Y=m_TopLeft.Y*this.Height/100;
		}
	}


	/// <summary>
	/// Carries the marker position to WMPosChangedEvent subscribers; CaculatePosition fills it with
	/// percentages, not pixels.
	/// </summary>
	public class WaterMarkPosArgs : EventArgs
	{
		private Int32 m_iX;
		private Int32 m_iY;

		public WaterMarkPosArgs(Int32 x, Int32 y)
		{
			m_iX = x;
			m_iY = y;
		}

		public WaterMarkPosArgs(Point pt)
		{
			m_iX = pt.X;
			m_iY = pt.Y;
		}

		public int X
		{
			get { return m_iX; }
			set { m_iX = value; }
		}

		public int Y
		{
			get { return m_iY; }
			set { m_iY = value; }
		}
	}
}
