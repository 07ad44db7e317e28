// Stand-in of the chart control (System.Windows.Forms.DataVisualization.Charting.Chart) for Mono,
// whose copy throws on ChartAreas.Add. It draws each series of the first chart area as lines
// within the axis limits, with titles and a legend. On Windows the real assembly replaces it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        /// <summary>
        /// Series colours cycle through these six colours by index, not through the real control's
        /// default palette.
        /// </summary>
        private static readonly Color[] cPalette =
        {
            Color.RoyalBlue, Color.DarkOrange, Color.ForestGreen, Color.Crimson, Color.MediumPurple, Color.Teal
        };

        public Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ChartAreas = new ChartAreaCollection { Owner = this };
            Legends = new LegendCollection { Owner = this };
            Titles = new TitleCollection { Owner = this };
            Series = new SeriesCollection { Owner = this };
        }

        public ChartAreaCollection ChartAreas { get; }
        public LegendCollection Legends { get; }
        public TitleCollection Titles { get; }
        public SeriesCollection Series { get; }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle plot = ClientRectangle;
            plot.Inflate(-6, -4);

            using (Font titleFont = new Font(Font, FontStyle.Bold))
            {
                foreach (Title t in Titles)
                {
                    SizeF s = g.MeasureString(t.Text ?? "", titleFont);
                    g.DrawString(t.Text ?? "", titleFont, Brushes.Black, plot.Left + (plot.Width - s.Width) / 2, plot.Top);
                    plot = Rectangle.FromLTRB(plot.Left, plot.Top + (int)s.Height + 2, plot.Right, plot.Bottom);
                }
            }
            if (ChartAreas.Count == 0)
            {
                return;
            }
            // Only the first chart area is drawn; the real control lays out and draws every chart
            // area.
            ChartArea area = ChartAreas[0];
            List<Series> shown = new List<Series>();
            foreach (Series s in Series)
            {
                if (s.ChartArea == null || s.ChartArea == area.Name || ChartAreas.Count == 1)
                {
                    shown.Add(s);
                }
            }

            // Legend at the right: a colour mark and the series name per line.
            if (Legends.Count > 0 && shown.Count > 0)
            {
                float w = 0;
                foreach (Series s in shown)
                {
                    w = Math.Max(w, g.MeasureString(s.Name ?? "", Font).Width);
                }
                int left = plot.Right - (int)w - 18;
                for (int i = 0; i < shown.Count; i++)
                {
                    float y = plot.Top + 4 + i * (Font.Height + 2);
                    using (SolidBrush b = new SolidBrush(ColorOf(i)))
                    {
                        g.FillRectangle(b, left, y + Font.Height / 2 - 2, 12, 4);
                    }
                    g.DrawString(shown[i].Name ?? "", Font, Brushes.Black, left + 16, y);
                }
                plot = Rectangle.FromLTRB(plot.Left, plot.Top, left - 6, plot.Bottom);
            }

            bool secondary = shown.Exists(s => s.YAxisType == AxisType.Secondary);
            double[] xr = Range(area.AxisX, shown, null, true);
            double[] yr = Range(area.AxisY, shown, AxisType.Primary, false);
            double[] y2r = Range(area.AxisY2, shown, AxisType.Secondary, false);

            // Room for the labels: left for Y, right for Y2, below for X.
            float yLabelWidth = 0, y2LabelWidth = 0;
            foreach (double v in Ticks(area.AxisY, yr))
            {
                yLabelWidth = Math.Max(yLabelWidth, g.MeasureString(Label(v), Font).Width);
            }
            if (secondary)
            {
                foreach (double v in Ticks(area.AxisY2, y2r))
                {
                    y2LabelWidth = Math.Max(y2LabelWidth, g.MeasureString(Label(v), Font).Width);
                }
            }
            plot = Rectangle.FromLTRB(plot.Left + (int)yLabelWidth + 4, plot.Top + Font.Height / 2,
                                      plot.Right - (int)y2LabelWidth - 4, plot.Bottom - Font.Height - 4);
            if (plot.Width < 10 || plot.Height < 10)
            {
                return;
            }

            // Grid lines and labels.
            using (Pen grid = new Pen(Color.LightGray))
            {
                foreach (double v in Ticks(area.AxisY, yr))
                {
                    float y = Map(v, yr, plot.Bottom, plot.Top);
                    if (area.AxisY.MajorGrid.Enabled)
                    {
                        g.DrawLine(grid, plot.Left, y, plot.Right, y);
                    }
                    string l = Label(v);
                    g.DrawString(l, Font, Brushes.Black, plot.Left - g.MeasureString(l, Font).Width - 2, y - Font.Height / 2);
                }
                if (secondary)
                {
                    foreach (double v in Ticks(area.AxisY2, y2r))
                    {
                        float y = Map(v, y2r, plot.Bottom, plot.Top);
                        if (area.AxisY2.MajorGrid.Enabled)
                        {
                            g.DrawLine(grid, plot.Left, y, plot.Right, y);
                        }
                        g.DrawString(Label(v), Font, Brushes.Black, plot.Right + 2, y - Font.Height / 2);
                    }
                }
                if (area.AxisX.CustomLabels.Count > 0)
                {
                    foreach (CustomLabel c in area.AxisX.CustomLabels)
                    {
                        float x = Map((c.FromPosition + c.ToPosition) / 2, xr, plot.Left, plot.Right);
                        if (x >= plot.Left - 1 && x <= plot.Right + 1)
                        {
                            XLabel(g, c.Text ?? "", x, plot.Bottom);
                        }
                    }
                }
                else
                {
                    foreach (double v in Ticks(area.AxisX, xr))
                    {
                        float x = Map(v, xr, plot.Left, plot.Right);
                        if (area.AxisX.MajorGrid.Enabled)
                        {
                            g.DrawLine(grid, x, plot.Top, x, plot.Bottom);
                        }
                        XLabel(g, Label(v), x, plot.Bottom);
                    }
                }
            }
            g.DrawRectangle(Pens.Black, plot);

            // The series, clipped to the plot; a value that is not finite breaks the line.
            Region oldClip = g.Clip;
            g.SetClip(plot);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Every series is drawn as straight lines through its points, whatever its ChartType;
            // the real control draws Point and FastPoint series as markers and Spline series as
            // curves.
            for (int i = 0; i < shown.Count; i++)
            {
                double[] ry = shown[i].YAxisType == AxisType.Secondary ? y2r : yr;
                bool byIndex = ByIndex(shown[i]);
                List<PointF> run = new List<PointF>();
                using (Pen pen = new Pen(ColorOf(i), 1.5f))
                {
                    for (int k = 0; k <= shown[i].Points.Count; k++)
                    {
                        double yv = k < shown[i].Points.Count ? shown[i].Points[k].YValues[0] : double.NaN;
                        if (double.IsNaN(yv) || double.IsInfinity(yv))
                        {
                            DrawRun(g, pen, run);
                            run.Clear();
                            continue;
                        }
                        double xv = byIndex ? k + 1 : shown[i].Points[k].XValue;
                        run.Add(new PointF(Map(xv, xr, plot.Left, plot.Right), Map(yv, ry, plot.Bottom, plot.Top)));
                    }
                }
            }
            g.Clip = oldClip;
        }

        private static void DrawRun(Graphics g, Pen pen, List<PointF> run)
        {
            if (run.Count > 1)
            {
                g.DrawLines(pen, run.ToArray());
            }
            else if (run.Count == 1)
            {
                g.DrawRectangle(pen, run[0].X - 1, run[0].Y - 1, 2, 2);
            }
        }

        private void XLabel(Graphics g, string text, float x, int bottom)
        {
            g.DrawString(text, Font, Brushes.Black, x - g.MeasureString(text, Font).Width / 2, bottom + 2);
        }

        private static Color ColorOf(int index)
        {
            return cPalette[index % cPalette.Length];
        }

        private static bool ByIndex(Series s)
        {
            foreach (DataPoint p in s.Points)
            {
                if (p.XValue != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>The axis limits where set, else the range of the finite values shown on it.</summary>
        private static double[] Range(Axis axis, List<Series> shown, AxisType? type, bool x)
        {
            double min = double.MaxValue, max = double.MinValue;
            foreach (Series s in shown)
            {
                if (type.HasValue && s.YAxisType != type.Value)
                {
                    continue;
                }
                bool byIndex = ByIndex(s);
                for (int k = 0; k < s.Points.Count; k++)
                {
                    double v = x ? (byIndex ? k + 1 : s.Points[k].XValue) : s.Points[k].YValues[0];
                    if (!double.IsNaN(v) && !double.IsInfinity(v))
                    {
                        min = Math.Min(min, v);
                        max = Math.Max(max, v);
                    }
                }
            }
            if (min > max)
            {
                min = 0;
                max = x ? 100 : 1;
            }
            if (!double.IsNaN(axis.Minimum))
            {
                min = axis.Minimum;
            }
            if (!double.IsNaN(axis.Maximum))
            {
                max = axis.Maximum;
            }
            if (max <= min)
            {
                max = min + 1;
            }
            return new double[] { min, max };
        }

        /// <summary>Values at the axis interval within the range; without an interval about five steps.</summary>
        private static List<double> Ticks(Axis axis, double[] r)
        {
            double step = axis.Interval;
            if (!(step > 0) || (r[1] - r[0]) / step > 100)
            {
                double raw = (r[1] - r[0]) / 5;
                double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
                step = raw / mag < 2 ? mag : raw / mag < 5 ? 2 * mag : 5 * mag;
            }
            List<double> ticks = new List<double>();
            for (double v = Math.Ceiling(r[0] / step - 1e-9) * step; v <= r[1] + step * 1e-9; v += step)
            {
                ticks.Add(Math.Abs(v) < step * 1e-9 ? 0 : v);
            }
            return ticks;
        }

        private static float Map(double v, double[] r, float from, float to)
        {
            double p = from + (v - r[0]) / (r[1] - r[0]) * (to - from);
            return (float)Math.Max(-1e5, Math.Min(1e5, p));
        }

        private static string Label(double v)
        {
            return Math.Round(v, 9).ToString("G6");
        }
    }
}
