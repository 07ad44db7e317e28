/*
 * A WinForms user control that plots a rolling series of float samples as a line inside a framed,
 * scaled and gridded chart. AppendValue writes each sample into a fixed-size ring buffer held in
 * values, start, end and count. A change to the data, the y limits or the size sets needRecalc and
 * requests a repaint. OnPaint then passes one rectangle by reference through the painting helpers
 * in a fixed order, and each helper either draws into it or takes space from it. The points are
 * converted to pixels only when needRecalc is set, and a context menu lets the user rescale the y
 * axis.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Text;
using EvalkitSoftware.View.Dialogs;
using EvalkitSoftware.Properties;

namespace EvalkitSoftware.View
{
    /// <summary>
    /// Holds the sample buffer, the axis and appearance settings, and the cached pixel coordinates.
    /// Nearly every setter calls Invalidate, so any property change is followed by a repaint.
    /// </summary>
    public class GraphControl : UserControl
    {
        /// <summary>
        /// The y-axis dialog is created anew for each menu click and kept here until the next one.
        /// </summary>
        Y_axe mGraphSetY_axe;
        GraphSize mSetSizeGraph;

        #region Private fields

        /// <summary>
        /// All three y settings start at zero, so YAxisMaximum and YAxisMinimum must be set before
        /// the first paint gives a usable scale.
        /// </summary>
        private float yAxisMaximum = default(float);
        private float yAxisMinimum = default(float);
        private float yAxisInterval = default(float);

        /// <summary>
        /// The default x range of 0 to 200 in steps of 20 gives 10 major intervals across the plot
        /// width.
        /// </summary>
        private float xAxisMaximum = 200;
        private float xAxisMinimum = 0;
        private float xAxisInterval = 20;

        /// <summary>
        /// These are the number of minor ticks between two major ticks. A value of 0 puts the minor
        /// ticks on the major positions, and the x default of 4 splits each major interval into 5.
        /// </summary>
        private int yAxisMinTicks = 0;
        private int xAxisMinTicks = 4;

        private Color scaleColor = Color.Black;
        private Color gridColor = Color.Black;
        private Color graphColor = Color.Ivory;
        private Color captionColor;
        private Color axisDescriptionColor;

        /// <summary>
        /// This is the margin in pixels between the client area and the chart. PaintText lets the
        /// caption and axis descriptions reach back into it.
        /// </summary>
        private int boarderWidth = 12;

        /// <summary>
        /// The inside flags put ticks into the plot area and the outside flags put them toward the
        /// labels. PaintNumberScale reads the outside flags to decide how much label room to leave.
        /// </summary>
        private bool isMinorTickInside = true;
        private bool isMajorTickInside = true;
        private bool isMinorTickOutside = true;
        private bool isMajorTickOutside = true;
        private bool showYAxisLabels = true;
        private bool showXAxisLabels = true;
        private bool showYAxisScale = true;
        private bool showXAxisScale = true;
        private bool showAuxiliaryScale = true;
        private bool showGrid = true;

        private string caption = "";
        private string graphName;
        private string xAxisDescription = "";
        private string yAxisDescription = "";
        /// <summary>
        /// These are composite format strings for string.Format, with the tick value as argument 0.
        /// </summary>
        private string yAxisLabelFormatString = "{0:g}";
        private string xAxisLabelFormatString = "{0:g}";
        private Font captionFont;
        private Font axisDescriptionFont;

        #endregion

        #region Private fields for internal computation

        /// <summary>
        /// This is a ring buffer. start indexes the oldest sample, end indexes the slot the next
        /// sample will take, and count is the number of valid samples, up to values.Length.
        /// </summary>
        private float[] values;
        private int start;
        private int end;
        private int count;
        /// <summary>
        /// These are the pixel positions of the count samples, oldest first, computed for
        /// displayRectangle.
        /// </summary>
        private PointF[] coordinates;
        /// <summary>
        /// This is set whenever coordinates no longer match the data, the y limits or the plot
        /// rectangle. PaintPoints clears it after recomputing.
        /// </summary>
        private bool needRecalc;
        private Rectangle displayRectangle;

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem autoscaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Y_axisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GraphSizeToolStripMenuItem;

        /// <summary>
        /// The value is read from the application settings once, when the control is constructed.
        /// The YAxisMaximum and YAxisMinimum setters divide the y range by it to choose an
        /// interval.
        /// </summary>
        float IntervalCalculatorForY_axe = Properties.Settings.Default.GraphIntervalCalculator;

        public GraphControl()
        {
            // NOTE: In the designer, the size of the graph is (436, 387).
            // Use C# code to specify the actual size of the GraphControl.

            captionColor = ForeColor;
            // The colour and font are copied once here, so a later change to ForeColor or Font
            // does not reach the caption or the axis descriptions.
            axisDescriptionColor = ForeColor;
            captionFont = Font;
            axisDescriptionFont = Font;

            // The default capacity is 100 samples, and coordinates stays empty until values
            // arrive.
            values = new float[100];
            coordinates = new PointF[0];

            start = 0;
            end = 0;
            count = 0;
            // With double buffering and all painting done in WM_PAINT, each frame is built
            // off-screen before it is shown. ResizeRedraw makes every resize repaint the whole
            // control.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.ContainerControl, false);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // InitializeComponent runs last. It attaches the context menu and sets the initial
            // size.
            InitializeComponent();
        }

        public int Count
        {
            get { return count; }
        }
        // Capacity for data points. The control does not resize itself according to the number of values.
        // If the number of values exceeds the Capacity, the control will dismiss older data to make room for new.
        // So reserve enough space for information that will be significant. Older data will just be supplanted.
        public int Capacity
        {
            get
            {

                return values.Length;
            }
            set
            {
                // Any change of length discards every stored sample, even when the buffer grows.
                // Setting the same length keeps the data.
                if (value != values.Length)
                {
                    values = new float[value];
                    coordinates = new PointF[0];
                    start = 0;
                    end = 0;
                    count = 0;
                    Invalidate();
                }
            }
        }

        public void Clear()
        {
            Array.Clear(values, 0, values.Length);
            coordinates = new PointF[0];
            start = 0;
            end = 0;
            count = 0;
            Invalidate();
        }

        /// <summary>
        /// Adds one sample at the newest position. Once the buffer is full, the oldest sample is
        /// overwritten.
        /// </summary>
        public void AppendValue(float val)
        {
            // Example with capacity 3: appending a, b, c, d moves end to 1, 2, 0, 1 and count to
            // 1, 2, 3, 3. d overwrites a in slot 0.
            values[end] = val;
            end = (end + 1) % values.Length;
            if (count < values.Length)
            {
                count++;
            }
            else
            {
                // In the full buffer, start then moves to 1, so b in slot 1 becomes the oldest
                // sample and the order stays b, c, d.
                start = (start + 1) % values.Length;
            }
            needRecalc = true;
            Invalidate();
        }

        public float YAxisMaximum
        {
            get { return yAxisMaximum; }
            set
            {
                // Both y limit setters re-derive the interval from the new range. Example: a range
                // of 0 to 100 with a settings divisor of 10 gives an interval of 10, and the
                // result is never below 1.
                if (value != yAxisMaximum)
                {
                    yAxisMaximum = value;
                    // Assigning through the property rather than the field lets YAxisInterval's
                    // own change check and Invalidate run.
                    YAxisInterval = Math.Max(1, (float)Math.Round((double)(yAxisMaximum - yAxisMinimum) / IntervalCalculatorForY_axe, 0));
                    needRecalc = true;
                    Invalidate();
                }
            }
        }

        public float YAxisMinimum
        {
            get { return yAxisMinimum; }
            set
            {
                if (value != YAxisMinimum)
                {
                    yAxisMinimum = value;
                    YAxisInterval = Math.Max(1, (float)Math.Round((double)(yAxisMaximum - yAxisMinimum) / IntervalCalculatorForY_axe, 0));
                    needRecalc = true;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Setting this does not set needRecalc, because the interval changes only ticks, labels
        /// and grid and not where the points lie.
        /// </summary>
        public float YAxisInterval
        {
            get { return yAxisInterval; }
            set
            {
                if (value != yAxisInterval)
                {
                    yAxisInterval = value;
                    Invalidate();
                }
            }
        }

        public float XAxisMaximum
        {
            get { return xAxisMaximum; }
            set {
                if (value != xAxisMinimum)
                {
                    xAxisMaximum = value;
                    Invalidate();
                }
            }
        }

        public float XAxisMinimum
        {
            get { return xAxisMinimum; }
            set
            {
                if (value != xAxisMaximum)
                {
                    xAxisMinimum = value;
                    Invalidate();
                }
            }
        }

        public float XAxisInterval
        {
            get { return xAxisInterval; }
            set
            {
                if (value != xAxisInterval)
                {
                    xAxisInterval = value;
                    Invalidate();
                }
            }

        }

        /// <summary>
        /// Setting this to -1 would make the minor tick spacing in PaintScale divide by zero.
        /// </summary>
        public int YAxisMinTicks
        {
            get { return yAxisMinTicks; }
            set
            {
                if (value != yAxisMinTicks)
                {
                    yAxisMinTicks = value;
                    Invalidate();
                }
            }
        }

        public int XAxisMinTicks
        {
            get { return xAxisMinTicks; }
            set
            {
                if (value != xAxisMinTicks)
                {
                    xAxisMinTicks = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The border is applied on the next paint, when OnPaint shrinks the client rectangle by
        /// this amount on every side.
        /// </summary>
        public int BoarderWidth
        {
            get { return boarderWidth; }
            set
            {
                if (value != boarderWidth)
                {
                    boarderWidth = value;
                    Invalidate();
                }
            }
        }

        public Color ScaleColor
        {
            get { return scaleColor; }
            set
            {
                if (scaleColor != value)
                {
                    scaleColor = value;
                    Invalidate();
                }
            }
        }

        public Color GridColor
        {
            get { return gridColor; }
            set
            {
                if (gridColor != value)
                {
                    gridColor = value;
                    Invalidate();
                }
            }
        }

        public Color GraphColor
        {
            get { return graphColor; }
            set
            {
                if (graphColor != value)
                {
                    graphColor = value;
                    Invalidate();
                }
            }
        }

        public Color CaptionColor
        {
            get { return captionColor; }
            set
            {
                if (captionColor != value)
                {
                    captionColor = value;
                    Invalidate();
                }
            }
        }

        public Color AxisDescriptionColor
        {
            get { return axisDescriptionColor; }
            set
            {
                if (axisDescriptionColor != value)
                {
                    axisDescriptionColor = value;
                    Invalidate();
                }
            }
        }

        public Font CaptionFont
        {
            get { return captionFont; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                // The font is compared by reference, so assigning a different Font object with
                // equal settings still causes a repaint.
                if (!object.ReferenceEquals(captionFont, value))
                {
                    captionFont = value;
                    Invalidate();
                }

            }
        }

        public Font AxisDescriptionFont
        {
            get { return axisDescriptionFont; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                if (!object.ReferenceEquals(axisDescriptionFont, value))
                {
                    axisDescriptionFont = value;
                    Invalidate();
                }

            }
        }

        public bool ShowYAxisLabels
        {
            get { return showYAxisLabels; }
            set
            {
                if (value != showYAxisLabels)
                {
                    showYAxisLabels = value;
                    Invalidate();
                }
            }
        }

        public bool ShowXAxisLabels
        {
            get { return showXAxisLabels; }
            set
            {
                if (value != showXAxisLabels)
                {
                    showXAxisLabels = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The four tick flags call Invalidate on every assignment, even when the value does not
        /// change.
        /// </summary>
        public bool IsMajorTickInside
        {
            get { return isMajorTickInside; }
            set
            {
                isMajorTickInside = value;
                Invalidate();
            }
        }

        public bool IsMinorTickInside
        {
            get { return isMinorTickInside; }
            set
            {
                isMinorTickInside = value;
                Invalidate();
            }
        }

        public bool IsMajorTickOutside
        {
            get { return isMajorTickOutside; }
            set
            {
                isMajorTickOutside = value;
                Invalidate();
            }
        }

        public bool IsMinorTickOutside
        {
            get { return isMinorTickOutside; }
            set
            {
                isMinorTickOutside = value;
                Invalidate();
            }
        }

        public bool ShowYAxisScale
        {
            get { return showYAxisScale; }
            set
            {
                if (value != showYAxisScale)
                {
                    showYAxisScale = value;
                    Invalidate();
                }
            }
        }

        public bool ShowXAxisScale
        {
            get { return showXAxisScale; }
            set
            {
                if (value != showXAxisScale)
                {
                    showXAxisScale = value;
                    Invalidate();
                }
            }
        }

        public bool ShowAuxiliaryScale
        {
            get { return showAuxiliaryScale; }
            set
            {
                if (value != showAuxiliaryScale)
                {
                    showAuxiliaryScale = value;
                    Invalidate();
                }
            }
        }

        public bool ShowGrid
        {
            get { return showGrid; }
            set
            {
                if (value != showGrid)
                {
                    showGrid = value;
                    Invalidate();
                }
            }
        }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                Invalidate();
            }
        }

        public string XAxisDescription
        {
            get { return xAxisDescription; }
            set
            {
                xAxisDescription = value;
                Invalidate();
            }
        }

        public string YAxisDescription
        {
            get { return yAxisDescription; }
            set
            {
                yAxisDescription = value;
                Invalidate();
            }
        }

        public string YAxisLabelFormatString
        {
            get { return yAxisLabelFormatString; }
            set
            {
                yAxisLabelFormatString = value;
                Invalidate();
            }
        }

        public string XAxisLabelFormatString
        {
            get { return xAxisLabelFormatString; }
            set
            {
                xAxisLabelFormatString = value;
                Invalidate();
            }
        }

        /// <summary>
        /// This property hides Control.Name. Code that holds the control as GraphControl, including
        /// the assignment in InitializeComponent, reads and writes graphName, while code that holds
        /// it as a Control reaches the base property.
        /// </summary>
        public string Name
        {
            get { return graphName; }
            set { graphName = value; }
        }
        #region Overrides methods for control

        /// <summary>
        /// Only the flag is set here. The ResizeRedraw style already causes the repaint, and
        /// PaintPoints then recomputes the coordinates for the new plot rectangle.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            needRecalc = true;
        }

        /// <summary>
        /// The helpers share r by reference, so their order matters. Text and number labels take
        /// space first, and then the background, frame, grid and points are drawn in what is left.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                Rectangle r = this.ClientRectangle;
                // Example: a 436 by 387 client area with a 12 pixel border starts as a 412 by 363
                // rectangle at (12, 12).
                r.Inflate(-boarderWidth, -boarderWidth);
                e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                // ClearTypeGridFit is set before any text is drawn, so the caption, descriptions
                // and labels all use it.
                PaintText(e.Graphics, ref r);
                PaintNumberScale(e.Graphics, ref r);
                PaintGraphBackground(e.Graphics, ref r);
                PaintScale(e.Graphics, ref r);
                PaintGrid(e.Graphics, ref r);
                PaintPoints(e.Graphics, ref r);
            }
            catch (Exception exc)
            {
                // Any exception raised while painting is shown in a message box instead of
                // escaping from the paint handler.
                MessageBox.Show(exc.ToString());
            }
        }

        #endregion

        #region Painting utilities

        /// <summary>
        /// Draws the caption at the top, the x description at the bottom and the rotated y
        /// description at the left. Each one it draws removes its height from r, so later helpers
        /// never paint over it.
        /// </summary>
        private void PaintText(Graphics g, ref Rectangle r)
        {
            StringFormat stringFormat = new StringFormat(StringFormat.GenericTypographic);
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            // NoClip lets text extend past its layout rectangle, and NoWrap keeps each string on
            // one line.
            stringFormat.FormatFlags |= StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
            stringFormat.Trimming = StringTrimming.None;

            // Caption
            if (!string.IsNullOrEmpty(caption))
            {
                // The caption's block starts inside the top border, so the caption sits close to
                // the control's top edge.
                r.Y -= boarderWidth;
                r.Height += boarderWidth;
                SizeF boundsSizeCaption = new SizeF(r.Width, r.Height);
                SizeF sizeCaption = g.MeasureString(caption, captionFont, boundsSizeCaption, stringFormat);
                // The block is the measured text height plus one extra font height, and the text
                // is centred in it. The same amount is then removed from the top of r.
                RectangleF rf1 = new RectangleF(r.X, r.Y, r.Width, sizeCaption.Height + captionFont.Height);
                using (Brush b = new SolidBrush(captionColor))
                {
                    g.DrawString(caption, captionFont, b, rf1, stringFormat);
                }
                r.Y += (int)sizeCaption.Height + captionFont.Height;
                r.Height -= ((int)sizeCaption.Height + captionFont.Height);
            }

            // Axis Descriptions
            using (Brush b = new SolidBrush(axisDescriptionColor))
            {
                // X Axis Description
                if (!string.IsNullOrEmpty(xAxisDescription))
                {
                    // The bottom border is reclaimed first, so the description is drawn close to
                    // the control's bottom edge before its height is taken from r.
                    r.Height += boarderWidth;
                    SizeF boundsSize = new SizeF(r.Width, r.Height);
                    SizeF size = g.MeasureString(xAxisDescription, axisDescriptionFont, boundsSize, stringFormat);
                    RectangleF rf1 = new RectangleF(r.X, r.Bottom - size.Height - axisDescriptionFont.Height, r.Width, size.Height + axisDescriptionFont.Height);
                    g.DrawString(xAxisDescription, axisDescriptionFont, b, rf1, stringFormat);
                    r.Height -= ((int)size.Height + axisDescriptionFont.Height);
                }
                // Y Axis Description 
                if (!string.IsNullOrEmpty(yAxisDescription))
                {
                    // The left border is reclaimed the same way before the vertical description
                    // takes its width from r.
                    r.X -= boarderWidth;
                    r.Width += boarderWidth;
                    SizeF boundsSize = new SizeF(r.Width, r.Height);
                    SizeF size = g.MeasureString(yAxisDescription, axisDescriptionFont, boundsSize, stringFormat);
                    // The origin is placed at the vertical middle of r plus half the text length.
                    // After the rotation the text runs upward from there, so it is centred on the
                    // plot's height.
                    g.TranslateTransform(axisDescriptionFont.Height / 2f, size.Width + r.Y + r.Height / 2f - size.Width / 2f);
                    // A 270 degree rotation maps the text's left-to-right direction to screen
                    // upward and the text's height to screen rightward.
                    g.RotateTransform(270);
                    g.DrawString(yAxisDescription, axisDescriptionFont, b, 0, 0);
                    // The transform is reset so that the labels, frame and points drawn later are
                    // not rotated.
                    g.ResetTransform();
                    // The measured height, which after rotation is the horizontal extent, plus one
                    // font height is taken from the left of r.
                    r.X += ((int)size.Height + axisDescriptionFont.Height);
                    r.Width -= ((int)size.Height + axisDescriptionFont.Height);
                }
            }
            stringFormat.Dispose();
        }

        /// <summary>
        /// Draws the numeric tick labels. It reserves their room on the left and bottom of r, so
        /// the frame and ticks drawn later line up with the labels.
        /// </summary>
        private void PaintNumberScale(Graphics g, ref Rectangle r)
        {
            StringFormat stringFormat = new StringFormat(StringFormat.GenericTypographic);
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.FormatFlags |= StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
            stringFormat.Trimming = StringTrimming.None;

            if (showXAxisLabels)
            {
                // Bottom room for the x labels is reserved before the y labels are spaced, so the
                // y spacing matches the final plot height. Outside ticks add 4 pixels for major
                // ticks or 2 for minor ones.
                r.Height -= this.Font.Height;
                if (isMajorTickOutside)
                {
                    r.Height -= 4;
                }
                else if (isMinorTickOutside)
                {
                    r.Height -= 2;
                }
            }

            // The local count hides the sample count field inside this method.
            float dystance;
            float count;
            String[] numStr;
            Brush b = new SolidBrush(this.ForeColor);


            if (showYAxisLabels)
            {
                // Number of intervals between labels; there is one more label than intervals.
                // Example: limits 0..100 with an interval of 20 give 5 intervals and 6 labels,
                // written from the maximum at the top downwards. Each label shows the value at its
                // height: labels, ticks and grid lines are all (max - min) / count apart.
                count = (float)Math.Round((yAxisMaximum - yAxisMinimum) / yAxisInterval, MidpointRounding.ToEven);
                dystance = r.Height / count;
                // Example from the comment above: 5 intervals give an array of 6 labels. The
                // widest of them sets the label column width.
                numStr = new string[(int)count + 1];
                float val = yAxisMaximum;
                float max = 0;
                for (int i = 0; i < numStr.Length; i++)
                {
                    numStr[i] = string.Format(yAxisLabelFormatString, val);
                    float w = g.MeasureString(numStr[i], this.Font).Width;
                    if (w > max)
                    {
                        max = w;
                    }
                    // The next value is computed from the maximum each time instead of by repeated
                    // subtraction, so float rounding does not build up down the column.
                    val = yAxisMaximum - (i + 1) * (yAxisMaximum - yAxisMinimum) / count;
                }
                float y = r.Top;
                for (int i = 0; i < numStr.Length; i++)
                {
                    // Each label box is centred vertically on its tick height and is as wide as
                    // the widest label.
                    RectangleF rf = new RectangleF(r.Left, y - this.Font.Height / 2f, max, this.Font.Height);
                    g.DrawString(numStr[i], this.Font, b, rf, stringFormat);
                    y += dystance;
                }

                // The plot moves right by the label column width and, next, by the length of the
                // outside ticks.
                r.X += (int)max;
                r.Width -= (int)max;

                if (isMajorTickOutside)
                {
                    r.X += 4;
                    r.Width -= 4;
                }
                else if (isMinorTickOutside)
                {
                    r.X += 2;
                    r.Width -= 2;
                }
            }

            if (showXAxisLabels)
            {

                count = (float)Math.Round((xAxisMaximum - xAxisMinimum) / xAxisInterval, MidpointRounding.ToEven);
                // The x label spacing uses the width left after the y label column, so the x
                // labels start at the plot's left edge.
                dystance = r.Width / count;
                numStr = new string[(int)count + 1];
                // Unlike the y labels, the x values step by the interval itself. The last label
                // equals the maximum only when the range is a whole multiple of the interval.
                float val = xAxisMinimum;
                float max = 0;
                for (int i = 0; i < numStr.Length; i++)
                {
                    numStr[i] = string.Format(xAxisLabelFormatString, val);
                    float w = g.MeasureString(numStr[i], this.Font).Width;
                    if (w > max)
                    {
                        max = w;
                    }
                    val += xAxisInterval;
                }
                float x = r.Left;
                for (int i = 0; i < (int)count + 1; i++)
                {

                    // Labels are centred under their ticks, except the last one, whose box starts
                    // max/1.5 to the left of the tick. Example: with labels 30 pixels wide, the
                    // last box starts 20 pixels left instead of 15, which keeps the label nearer
                    // the plot's right edge.
                    RectangleF rf = new RectangleF(x - max / ((i == (int)count) ? 1.5f : 2), r.Bottom, max, this.Font.Height * 1.5f);
                    g.DrawString(numStr[i], this.Font, b, rf, stringFormat);
                    x += dystance;
                }
            }

            b.Dispose();
            stringFormat.Dispose();
        }

        private void PaintGraphBackground(Graphics g, ref Rectangle r)
        {
            // The labels and descriptions can use up all the space. LinearGradientBrush would
            // throw for a rectangle with no width or height, so nothing is filled then.
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            // The gradient runs at 45 degrees from the control's BackColor to graphColor across
            // the plot rectangle.
            using (Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(r, this.BackColor, graphColor, 45))
            {
                g.FillRectangle(b, r);
            }
        }

        private void PaintPoints(Graphics g, ref Rectangle r)
        {
            // displayRectangle keeps the rectangle the coordinates were computed for. They are
            // recomputed only after a resize, an append or a change of the y limits, not on every
            // paint.
            if (needRecalc)
            {
                displayRectangle = r;
                CalculateCoordinates();
                needRecalc = false;
            }

            // Two or more points are joined as a polyline. Clipping to the plot rectangle cuts off
            // values outside the y limits at the frame.
            if (coordinates.Length > 1)
            {
                g.SetClip(r);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                using (Pen p = new Pen(Color.Blue, 2))
                {
                    g.DrawLines(p, coordinates);
                }
                g.ResetClip();
            }
            else if (coordinates.Length == 1)
            {
                // A single sample has no line to draw, so it is shown as a 4 pixel dot whose
                // top-left corner is at the point.
                g.SetClip(r);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                using (Brush b = new SolidBrush(Color.Blue))
                {
                    foreach (PointF p in coordinates)
                    {
                        // The loop runs once because this branch handles exactly one coordinate.
                        g.FillEllipse(b, coordinates[0].X, coordinates[0].Y, 4, 4);
                    }
                }
                g.ResetClip();
            }
        }

        private void PaintScale(Graphics g, ref Rectangle r)
        {
            float dystance;
            float count;
            PointF p1 = new PointF();
            PointF p2 = new PointF();
            // The frame is drawn with the scale colour around the whole plot rectangle, and the
            // ticks are drawn against its edges.
            Pen pen = new Pen(scaleColor, 1);
            g.DrawRectangle(pen, r);

            if (showYAxisScale)
            {
                //Main ticks
                count = (float)Math.Round((yAxisMaximum - yAxisMinimum) / yAxisInterval, MidpointRounding.ToEven);
                // Example: a height of 200 and 5 intervals give major ticks every 40 pixels, from
                // r.Top down to r.Bottom.
                dystance = r.Height / count;
                // The bound of Bottom + 1 lets float rounding still include the tick on the bottom
                // edge.
                for (float y = r.Top; y < r.Bottom + 1; y += dystance)
                {
                    p1 = new PointF(r.Left - (isMajorTickOutside ? 4 : 0), y);
                    p2 = new PointF(r.Left + (isMajorTickInside ? 4 : 0), y);
                    g.DrawLine(pen, p1, p2);
                }

                // Auxiliary ticks
                dystance = r.Height / count / (yAxisMinTicks + 1);
                // With yAxisMinTicks at 0 this spacing equals the major spacing, so the minor
                // ticks are drawn over the major ones.
                for (float y = r.Top; y < r.Bottom + 1; y += dystance)
                {
                    p1 = new PointF(r.Left - (isMinorTickOutside ? 2 : 0), y);
                    p2 = new PointF(r.Left + (isMinorTickInside ? 2 : 0), y);
                    g.DrawLine(pen, p1, p2);
                }

                // Connecting lines of ticks
                if (showAuxiliaryScale)
                {
                    // These are mirrored ticks on the right edge. They start one step below the
                    // top and stop a step before the bottom, so the frame's corners get no extra
                    // ticks.
                    if (isMajorTickInside)
                    {
                        dystance = r.Height / count;
                        for (float y = r.Top + dystance; y < r.Bottom + 1 - dystance; y += dystance)
                        {
                            p1 = new PointF(r.Right - 4, y);
                            p2 = new PointF(r.Right, y);
                            g.DrawLine(pen, p1, p2);
                        }
                    }

                    if (isMinorTickInside)
                    {
                        dystance = r.Height / count / (yAxisMinTicks + 1);
                        for (float y = r.Top + dystance; y < r.Bottom + 1 - dystance; y += dystance)
                        {
                            p1 = new PointF(r.Right - 2, y);
                            p2 = new PointF(r.Right, y);
                            g.DrawLine(pen, p1, p2);
                        }
                    }
                }
            }

            if (showXAxisScale)
            {
                //Main ticks
                count = (float)Math.Round((xAxisMaximum - xAxisMinimum) / xAxisInterval, MidpointRounding.ToEven);
                // Example with the defaults: 10 intervals across a width of 400 put major ticks
                // every 40 pixels along the bottom edge. Four minor ticks between them give a
                // minor spacing of 8 pixels.
                dystance = r.Width / count;
                for (float x = r.Left; x < r.Right + 1; x += dystance)
                {
                    p1 = new PointF(x, r.Bottom - (isMajorTickInside ? 4 : 0));
                    p2 = new PointF(x, r.Bottom + (isMajorTickOutside ? 4 : 0));
                    g.DrawLine(pen, p1, p2);
                }

                // Auxiliary ticks
                dystance = r.Width / count / (xAxisMinTicks + 1);
                // The minor ticks restart at r.Left, so every fifth one (with the default of 4)
                // falls on a major tick.
                for (float x = r.Left; x < r.Right + 1; x += dystance)
                {
                    p1 = new PointF(x, r.Bottom - (isMinorTickInside ? 2 : 0));
                    p2 = new PointF(x, r.Bottom + (isMinorTickOutside ? 2 : 0));
                    g.DrawLine(pen, p1, p2);
                }

                //Connecting lines of ticks
                if (showAuxiliaryScale)
                {
                    if (isMajorTickInside)
                    {
                        dystance = r.Width / count;
                        for (float x = r.Left + dystance; x < r.Right + 1 - dystance; x += dystance)
                        {
                            // The auxiliary x ticks hang down from the top edge, mirroring the
                            // bottom scale.
                            p1 = new PointF(x, r.Top + 4);
                            p2 = new PointF(x, r.Top);
                            g.DrawLine(pen, p1, p2);
                        }
                    }

                    if (isMinorTickInside)
                    {
                        dystance = r.Width / count / (xAxisMinTicks + 1);
                        for (float x = r.Left + dystance; x < r.Right + 1 - dystance; x += dystance)
                        {
                            p1 = new PointF(x, r.Top + 2);
                            p2 = new PointF(x, r.Top);
                            g.DrawLine(pen, p1, p2);
                        }
                    }
                }
            }

            pen.Dispose();
        }

        /// <summary>
        /// Draws dotted grid lines at the major intervals. Each direction is drawn only when its
        /// scale is shown, and both directions use the same interval count as PaintScale.
        /// </summary>
        private void PaintGrid(Graphics g, ref Rectangle r)
        {
            float dystance;
            float count;
            PointF p1 = new PointF();
            PointF p2 = new PointF();

            if (showGrid)
            {
                Pen pen = new Pen(gridColor, 1);
                // The custom dash pattern draws a 1 unit dash followed by a 5 unit gap.
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                pen.DashPattern = new float[] { 1, 5 };
                Pen penAux = new Pen(gridColor, 1);
                penAux.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                penAux.DashPattern = new float[] { 1, 9 };

                if (showYAxisScale)
                {
                    // Main lines of grid
                    count = (float)Math.Round((yAxisMaximum - yAxisMinimum) / yAxisInterval, MidpointRounding.ToEven);
                    dystance = r.Height / count;
                    // The line on the bottom edge is skipped because the frame already draws it.
                    for (float y = r.Top; y < r.Bottom + 1 - dystance; y += dystance)
                    {
                        // Lines are inset 5 pixels from each side, so they stop short of the 4
                        // pixel inside ticks.
                        p1 = new PointF(r.Left + 5, y);
                        p2 = new PointF(r.Right - 5, y);
                        g.DrawLine(pen, p1, p2);
                    }
                }

                if (showXAxisScale)
                {
                    // Main lines of grid
                    count = (float)Math.Round((xAxisMaximum - xAxisMinimum) / xAxisInterval, MidpointRounding.ToEven);
                    dystance = r.Width / count;
                    // The vertical lines start at the left edge and skip the right edge, which the
                    // frame covers.
                    for (float x = r.Left; x < r.Right + 1 - dystance; x += dystance)
                    {
                        p1 = new PointF(x, r.Top + 5);
                        p2 = new PointF(x, r.Bottom - 5);
                        g.DrawLine(pen, p1, p2);
                    }
                }

                pen.Dispose();
                penAux.Dispose();
            }
        }

        /// <summary>
        /// Maps each stored sample, oldest first, to a pixel position in displayRectangle.
        /// PaintPoints uses the result.
        /// </summary>
        private void CalculateCoordinates()
        {
            // The array is reallocated only when the sample count changes. While the buffer is
            // full, the existing array is reused.
            if (count != coordinates.Length)
            {
                coordinates = new PointF[count];
            }

            float yRange = yAxisMaximum - yAxisMinimum;
            // The horizontal step comes from the capacity, not the sample count, so a full buffer
            // spans the whole width. Example: a width of 400 and a capacity of 100 give 4 pixels
            // per sample.
            float delta_x = displayRectangle.Width / (float)values.Length;
            float k = displayRectangle.Height / yRange;
            // A partly filled buffer is aligned to the right. Example: 25 samples at 4 pixels
            // start at Left + 300 and end at Left + 396, so new samples appear at the right and
            // the trace scrolls left.
            float x = displayRectangle.Left + (values.Length - count) * delta_x;

            float val, y;
            for (int i = 0; i < count; i++)
            {
                val = values[(start + i) % values.Length];
                // Screen y grows downward, so values are measured up from the bottom. Example:
                // with a height of 200 and limits 0 to 100, k is 2 and a value of 25 lands 50
                // pixels above the bottom.
                y = displayRectangle.Bottom - k * (val - yAxisMinimum);
                coordinates[i] = new PointF(x, y);
                x += delta_x;
            }
        }

        #endregion

        /// <summary>
        /// Builds the context menu with its Autoscale, y-axis and size items and gives the control
        /// its designer size. The size item is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.autoscaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Y_axisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GraphSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoscaleToolStripMenuItem,
            this.Y_axisToolStripMenuItem,
            this.GraphSizeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 92);
            // 
            // autoscaleToolStripMenuItem
            // 
            this.autoscaleToolStripMenuItem.Name = "autoscaleToolStripMenuItem";
            this.autoscaleToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.autoscaleToolStripMenuItem.Text = "Autoscale";
            this.autoscaleToolStripMenuItem.Click += new System.EventHandler(this.autoscaleToolStripMenuItem_Click);
            // 
            // Y_axisToolStripMenuItem
            // 
            this.Y_axisToolStripMenuItem.Name = "Y_axisToolStripMenuItem";
            this.Y_axisToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.Y_axisToolStripMenuItem.Text = "y-axis";
            this.Y_axisToolStripMenuItem.Click += new System.EventHandler(this.Y_axisToolStripMenuItem_Click);
            // 
            // GraphSizeToolStripMenuItem
            // 
            this.GraphSizeToolStripMenuItem.Name = "GraphSizeToolStripMenuItem";
            this.GraphSizeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.GraphSizeToolStripMenuItem.Text = "size";
            this.GraphSizeToolStripMenuItem.Visible = false;
            this.GraphSizeToolStripMenuItem.Click += new System.EventHandler(this.GraphSizeToolStripMenuItem_Click);
            // 
            // GraphControl
            // 
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Name = "GraphControl";
            this.Size = new System.Drawing.Size(436, 387);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Fits the y limits to the stored samples with a margin of 5 units on each side.
        /// </summary>
        private void autoscaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no samples this reads slot 0, which is zero after construction or Clear, so the
            // limits become -5 and 5.
            float max = values[0];
            float min = values[0];

            // Scanning raw slots 0 to count - 1 still covers exactly the stored samples. start
            // stays 0 until the buffer is full, and once it is full count equals the length.
            for (int i = 0; i < count; i++)
            {
                if (max < values[i])
                {
                    max = values[i];
                }
                if (min > values[i])
                {
                    min = values[i];
                }
            }

            // Example: samples between 10 and 40 give limits of 5 and 45. Each setter also
            // recomputes the interval from the new range.
            YAxisMaximum = max + 5;
            YAxisMinimum = min - 5;
            needRecalc = true;
            Invalidate();
        }

        /// <summary>
        /// Opens a modal dialog that starts with the current y limits, then applies the limits it
        /// holds.
        /// </summary>
        private void Y_axisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mGraphSetY_axe = new Y_axe(YAxisMinimum, YAxisMaximum);
            mGraphSetY_axe.ShowDialog(this);
            // The limits are applied through the properties so that the y interval is re-derived
            // from the new range.
            YAxisMaximum = mGraphSetY_axe.MaximumY_axe;
            YAxisMinimum = mGraphSetY_axe.MinimumY_axe;
            mGraphSetY_axe.Dispose();
            needRecalc = true;
            Invalidate();
        }

        private void GraphSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mSetSizeGraph = new GraphSize();
            mSetSizeGraph.ShowDialog(this);
            // Resizing the control raises OnResize, which makes the plot recompute its coordinates
            // for the new rectangle.
            Size = new Size(mSetSizeGraph.mGraphWidth, mSetSizeGraph.mGraphHeight);

            needRecalc = true;
            Invalidate();
        }
    }
}
