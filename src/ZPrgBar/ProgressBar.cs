/*
 * A Windows Forms control that draws a progress bar: a sunken 3D border, a fill proportional to
 * where Value sits between Min and Max, and a centred caption showing the percentage. Every
 * property setter stores its field and then calls Refresh to repaint through OnPaint; Orientation
 * repaints only when the value actually changes. None of the values are clamped, so a Value
 * outside Min..Max gives a fraction outside 0..1. The caption is drawn twice, each time under a
 * different clip region: it appears in BackColor over the filled part and in ForeColor over the
 * empty part.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;

namespace ZPrgBar
{
    public enum OrientationType
    {
        zOrientationHorizontal = 0,
        zOrientationVertical
    }

	[
	Description("Zeal ProgressBar component"),
    ToolboxBitmap(typeof(ProgressBar), "progressbar.bmp")
    ]
    public class ProgressBar : UserControl
	{
        private OrientationType m_Orientation;
        private float m_Value;
        private float m_Min;
        private float m_Max;
        private string m_BarText;
        private System.ComponentModel.IContainer components;

		public ProgressBar()
		{
            this.m_Orientation = OrientationType.zOrientationHorizontal;
			// These defaults make a new control show half full, with a "50%" caption.
			m_Value = 50;
			m_Min = 0;
			m_Max = 100;
            m_BarText = "%";
			
			// This call is required by the Windows Form Designer.
			InitializeComponent();
            // ForeColor is used both as the fill colour and as the caption colour over the
            // unfilled area.
            this.ForeColor = System.Drawing.Color.Blue;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Name = "ProgressBar";
            this.Size = new System.Drawing.Size(240, 40);
        }

		#endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            SolidBrush b = new SolidBrush(this.ForeColor);
            RectangleF r = new RectangleF();
            // frac is the filled share of the range, and equal Min and Max give 0 to avoid
            // dividing by zero. For example, Min 0, Max 200 and Value 50 give 0.25.
            float frac = (m_Max == m_Min) ? 0f : (m_Value - m_Min) / (m_Max - m_Min);
            // With frac 0.25 and the default BarText, the caption reads "25%".
            string text = Convert.ToInt32(Math.Round(frac * 100f)) + this.m_BarText;
            SizeF s = e.Graphics.MeasureString(text, this.Font);
            ControlPaint.DrawBorder3D(e.Graphics, 0, 0, this.Width, this.Height, Border3DStyle.Sunken);
            if (m_Orientation == OrientationType.zOrientationHorizontal)
            {
                // The fill grows rightward from inside the 2-pixel border. A width of 240 leaves
                // 236 inner pixels, so frac 0.25 fills 59 of them.
                e.Graphics.FillRectangle(b, 2, 2, Convert.ToInt32(Math.Round(frac * (this.Width - 4))), this.Height - 4);
            }
            else
            {
                // The vertical fill grows upward: its top is pushed down by the unfilled share of
                // the inner height. For a height of 40 and frac 0.25, the fill starts at 2+27=29
                // and is 9 pixels tall.
                e.Graphics.FillRectangle(b, 2, 2 + Convert.ToInt32(Math.Round((1f - frac) * (this.Height - 4))),
                    this.Width - 4, Convert.ToInt32(Math.Round(frac * (this.Height - 4))));
            }
            r.X = 0;
            if (m_Orientation == OrientationType.zOrientationHorizontal)
            {
                r.Width = (this.Width - 4) * frac;
                r.Y = 0;
                r.Height = this.Height;
            }
            else
            {
                r.Width = this.Width;
                r.Y = (this.Height - 4) * (1f - frac);
                r.Height = this.Height - r.Y - 2;
            }
            // This clip covers the filled region, so the caption drawn next in BackColor stays
            // readable against the ForeColor fill.
            e.Graphics.SetClip(r);
            b.Color = this.BackColor;
            e.Graphics.DrawString(text, this.Font, b, (this.Width - s.Width) / 2, (this.Height - s.Height) / 2);
            // The second clip is the complement of the first. When horizontal, it starts one pixel
            // past the filled width; when vertical, it is the top band whose height is the control
            // height minus the first clip's height.
            if (m_Orientation == OrientationType.zOrientationHorizontal)
            {
                r.X = r.Width + 1;
                r.Width = this.Width - r.X;
            }
            else
            {
                r.Y = 0;
                r.Height = this.Height - r.Height;
            }
            e.Graphics.SetClip(r);
            b.Color = this.ForeColor;
            // The caption uses the same centred position as the first draw, so the two clipped
            // halves join into one string.
            e.Graphics.DrawString(text, this.Font, b, (this.Width - s.Width) / 2, (this.Height - s.Height) / 2);
        }

        [Description("Returns/sets a number that specifies the value of the ProgressBar control.")]
        public float Value
        {
            get
            {
                return this.m_Value;
            }
            set
            {
                this.m_Value = value;
                // Refresh repaints immediately, so each assignment costs a full paint.
                this.Refresh();
            }
        }

        [Description("Returns or sets the ProgressBar control's minimum value.")]
        public float Min
        {
            get
            {
                return this.m_Min;
            }
            set
            {
                this.m_Min = value;
                this.Refresh();
            }
        }

        [Description("Returns or sets the ProgressBar control's maximum value.")]
        public float Max
        {
            get
            {
                return this.m_Max;
            }
            set
            {
                this.m_Max = value;
                this.Refresh();
            }
        }

        [
        Description("Indicates the orientation (horizontal or vertical) of the object."),
        Category("Appearance")
        ]
        public OrientationType Orientation
        {
            get
            {
                return this.m_Orientation;
            }
            set
            {
                if (this.m_Orientation != value)
                {
                    this.m_Orientation = value;
                    this.Refresh();
                }
            }
        }

        [
        Description("Returns the text of the ProgressBar control."),
        Category("Appearance")
        ]
        public string BarText
        {
            get
            {
                return this.m_BarText;
            }
            set
            {
                m_BarText = value;
                this.Refresh();
            }
        }
    }
}
