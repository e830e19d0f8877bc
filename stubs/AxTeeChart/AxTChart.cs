// Stand-in for the TeeChart ActiveX control (AxTeeChart.AxTChart), which cannot be had here.
// It keeps the members Form1 calls and draws each series as a line.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxTeeChart
{
    public class AxTChart : Control, ISupportInitialize
    {
        private static readonly Color[] colors = { Color.Red, Color.Green, Color.Blue };
        private readonly List<ChartSeries> series = new List<ChartSeries>();
        private readonly ChartAxes axis;

        public AxTChart()
        {
            axis = new ChartAxes(this);
            series.Add(new ChartSeries(this));
            series.Add(new ChartSeries(this));
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        /// <summary>
        /// This stub only stores the state. AxHost applies OcxState to the ActiveX control when it
        /// is created, restoring its designed settings; here the chart always starts with two empty
        /// series.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public int SeriesCount
        {
            get { return series.Count; }
        }

        public ChartAxes Axis
        {
            get { return axis; }
        }

        public ChartSeries Series(int index)
        {
            return series[index];
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle area = new Rectangle(40, 10, Width - 50, Height - 30);
            if (area.Width <= 0 || area.Height <= 0)
            {
                return;
            }
            e.Graphics.DrawRectangle(Pens.Gray, area);
            double min = axis.Left.Minimum, max = axis.Left.Maximum;
            if (max <= min)
            {
                return;
            }
            e.Graphics.DrawString(max.ToString("F1"), Font, Brushes.Black, 0, area.Top);
            e.Graphics.DrawString(min.ToString("F1"), Font, Brushes.Black, 0, area.Bottom - Font.Height);
            double xmin = double.MaxValue, xmax = double.MinValue;
            foreach (ChartSeries s in series)
            {
                foreach (PointF p in s.Points)
                {
                    xmin = Math.Min(xmin, p.X);
                    xmax = Math.Max(xmax, p.X);
                }
            }
            double xspan = Math.Max(1, xmax - xmin);
            for (int i = 0; i < series.Count; i++)
            {
                List<PointF> pts = new List<PointF>();
                foreach (PointF p in series[i].Points)
                {
                    pts.Add(new PointF((float)(area.Left + (p.X - xmin) / xspan * area.Width),
                        (float)(area.Bottom - (p.Y - min) / (max - min) * area.Height)));
                }
                using (Pen pen = new Pen(colors[i % colors.Length], 2))
                {
                    if (pts.Count > 1)
                    {
                        e.Graphics.DrawLines(pen, pts.ToArray());
                    }
                }
            }
        }
    }

    public class ChartSeries
    {
        private readonly Control owner;
        public readonly List<PointF> Points = new List<PointF>();

        public ChartSeries(Control owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// This stub ignores label and color and draws each series in a fixed red, green or blue.
        /// TeeChart uses them for the point's label and colour.
        /// </summary>
        public int AddXY(double x, double y, string label, int color)
        {
            Points.Add(new PointF((float)x, (float)y));
            owner.Invalidate();
            return Points.Count - 1;
        }

        public void Clear()
        {
            Points.Clear();
            owner.Invalidate();
        }
    }

    public class ChartAxes
    {
        public readonly ChartAxis Left;

        public ChartAxes(Control owner)
        {
            Left = new ChartAxis(owner);
        }
    }

    public class ChartAxis
    {
        private readonly Control owner;
        public double Minimum;
        public double Maximum;

        public ChartAxis(Control owner)
        {
            this.owner = owner;
        }

        public void SetMinMax(double min, double max)
        {
            Minimum = min;
            Maximum = max;
            owner.Invalidate();
        }
    }
}
