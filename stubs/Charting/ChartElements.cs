// Stand-in of the chart control's element types (System.Windows.Forms.DataVisualization) for Mono,
// whose copy cannot draw. Only the members the program uses; on Windows the real assembly
// replaces this one.
using System.Collections;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, FastPoint, Line, Spline, FastLine }

    public enum AxisType { Primary, Secondary }

    /// <summary>A named element of a chart; any change repaints the chart it belongs to.</summary>
    public abstract class ChartNamedElement
    {
        internal Chart Owner;
        public string Name { get; set; }

        internal void Changed()
        {
            if (Owner != null)
            {
                Owner.Invalidate();
            }
        }
    }

    /// <summary>Collection whose changes repaint the owning chart and hand it to added elements.</summary>
    public class ChartElementCollection<T> : Collection<T>
    {
        internal Chart Owner;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (item is ChartNamedElement)
            {
                ((ChartNamedElement)(object)item).Owner = Owner;
            }
            Changed();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed();
        }

        private void Changed()
        {
            if (Owner != null)
            {
                Owner.Invalidate();
            }
        }
    }

    public class ChartAreaCollection : ChartElementCollection<ChartArea> { }
    public class LegendCollection : ChartElementCollection<Legend> { }
    public class TitleCollection : ChartElementCollection<Title> { }
    public class SeriesCollection : ChartElementCollection<Series> { }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        public DataPoint AddY(double yValue)
        {
            DataPoint p = new DataPoint(0, yValue);
            Add(p);
            return p;
        }

        /// <summary>Replaces the points by the values of the first enumeration.</summary>
        public void DataBindY(params IEnumerable[] yValues)
        {
            Items.Clear();
            // Only the first enumeration is used, and each point gets one Y value and an X of 0;
            // the real DataBindY gives each point one Y value from each enumeration.
            foreach (object v in yValues[0])
            {
                Items.Add(new DataPoint(0, Convert.ToDouble(v)));
            }
            if (Owner != null)
            {
                Owner.Invalidate();
            }
        }
    }

    public class CustomLabelsCollection : ChartElementCollection<CustomLabel>
    {
        public CustomLabel Add(double fromPosition, double toPosition, string text)
        {
            CustomLabel l = new CustomLabel { FromPosition = fromPosition, ToPosition = toPosition, Text = text };
            Add(l);
            return l;
        }
    }

    /// <summary>A text shown at the middle of a range of the axis, in place of the interval labels.</summary>
    public class CustomLabel
    {
        public double FromPosition { get; set; }
        public double ToPosition { get; set; }
        public string Text { get; set; }
    }

    /// <summary>One value; an XValue of 0 everywhere means the points are placed by index (1, 2, ...).</summary>
    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class Series : ChartNamedElement
    {
        private readonly DataPointCollection mPoints = new DataPointCollection();

        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public AxisType YAxisType { get; set; }
        public DataPointCollection Points
        {
            get
            {
                mPoints.Owner = Owner;
                return mPoints;
            }
        }
    }

    public class Legend : ChartNamedElement { }

    public class Title : ChartNamedElement
    {
        public string Text { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
    }

    public class TickMark
    {
        public bool Enabled { get; set; } = true;
    }

    /// <summary>
    /// Zoomable, AutoScroll and IsUserSelectionEnabled are only stored; this chart offers no
    /// zooming or mouse selection, unlike the real control.
    /// </summary>
    public class AxisScaleView
    {
        public bool Zoomable { get; set; }
    }

    public class Cursor
    {
        public bool AutoScroll { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
    }

    /// <summary>Minimum/Maximum are NaN until set; then the data's range is used.</summary>
    public class Axis
    {
        internal ChartArea Area;
        private double mMinimum = double.NaN;
        private double mMaximum = double.NaN;
        private double mInterval;
        private readonly CustomLabelsCollection mCustomLabels = new CustomLabelsCollection();

        public double Minimum
        {
            get { return mMinimum; }
            set { mMinimum = value; Area.Changed(); }
        }

        public double Maximum
        {
            get { return mMaximum; }
            set { mMaximum = value; Area.Changed(); }
        }

        /// <summary>Distance of the grid lines and labels; 0 picks about five steps.</summary>
        public double Interval
        {
            get { return mInterval; }
            set { mInterval = value; Area.Changed(); }
        }

        /// <summary>
        /// LineColor and MajorTickMark are stored but not used in drawing: the frame is always
        /// black and no tick marks are drawn, unlike the real control.
        /// </summary>
        public Color LineColor { get; set; } = Color.Black;
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public CustomLabelsCollection CustomLabels
        {
            get
            {
                mCustomLabels.Owner = Area.Owner;
                return mCustomLabels;
            }
        }
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis { Area = this };
            AxisY = new Axis { Area = this };
            AxisX2 = new Axis { Area = this };
            AxisY2 = new Axis { Area = this };
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY2 { get; }
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
    }
}
