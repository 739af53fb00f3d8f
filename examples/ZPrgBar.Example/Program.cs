/*
 * Shows two progress bars, one horizontal and one vertical, moved together by a track bar. The
 * constructor lays out and wires the controls, and each move of the track bar copies its value
 * into both bars. Main turns on visual styles and runs the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZPrgBar.Example
{
    /// <summary>
    /// A form with a horizontal and a vertical ProgressBar, both set by a TrackBar.
    /// </summary>
    public class MainForm : Form
    {
        private ZPrgBar.ProgressBar m_HorizontalBar;
        private ZPrgBar.ProgressBar m_VerticalBar;
        private TrackBar m_TrackBar;

        public MainForm()
        {
            this.m_HorizontalBar = new ZPrgBar.ProgressBar();
            this.m_HorizontalBar.Location = new Point(10, 10);
            this.m_VerticalBar = new ZPrgBar.ProgressBar();
            // Only the vertical bar is given a size; the horizontal one keeps its default size.
            this.m_VerticalBar.Orientation = OrientationType.zOrientationVertical;
            this.m_VerticalBar.Location = new Point(260, 10);
            this.m_VerticalBar.Size = new Size(40, 240);
            this.m_TrackBar = new TrackBar();
            this.m_TrackBar.Location = new Point(10, 60);
            this.m_TrackBar.Width = 240;
            this.m_TrackBar.Maximum = 100;
            this.m_TrackBar.TickFrequency = 10;
            this.m_TrackBar.Value = 50;
            // The handler is attached after Value is set, so the starting value of 50 does not
            // reach the bars until the track bar first moves.
            this.m_TrackBar.ValueChanged += new EventHandler(this.TrackBar_ValueChanged);
            this.Text = "ZPrgBar example";
            this.ClientSize = new Size(310, 260);
            this.Controls.AddRange(new Control[] { this.m_HorizontalBar, this.m_VerticalBar, this.m_TrackBar });
        }

        private void TrackBar_ValueChanged(object sender, EventArgs e)
        {
            this.m_HorizontalBar.Value = this.m_TrackBar.Value;
            this.m_VerticalBar.Value = this.m_TrackBar.Value;
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
