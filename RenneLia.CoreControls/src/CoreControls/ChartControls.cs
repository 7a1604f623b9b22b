// The chart of the MIS windows, drawn with GDI+ (columns, bars, lines or a donut), since the
// framework's chart control is not there under Mono.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RenneLia.CoreControls.ChartControls
{
    /// <summary>
    /// A point of a series: only the first element of DataValue is drawn, and Label puts the point
    /// in an x slot that all series share.
    /// </summary>
    public class ChartDataPoint
    {
        public double[] DataValue { get; set; }
        /// <summary>
        /// Points of different series with the same label share one slot. A null label counts as an
        /// empty string, so all null-labelled points share one slot too.
        /// </summary>
        public string Label { get; set; }
        public string ToolTip { get; set; }
    }

    public class ChartSeries
    {
        /// <summary>
        /// OnPaint draws Line and LINE as polylines and every other type as columns. Donut is used
        /// only when it is the first non-empty series.
        /// </summary>
        public enum SeriesTypeEnum { Bar, Column, ColumnCSX, Donut, LINE, Line, StackedBar }

        public List<ChartDataPoint> DataPoints { get; set; }
        public string SeriesName { get; set; }
        public SeriesTypeEnum SeriesType { get; set; }
    }

    public class CustomChart : UserControl
    {
        /// <summary>
        /// The i-th shown series gets the colour at index i mod 8, so colours repeat from the ninth
        /// series.
        /// </summary>
        private static readonly Color[] Palette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Chocolate, Color.CadetBlue, Color.OliveDrab };
        /// <summary>
        /// Never null, because BindChart swaps null for an empty list. The list is kept by
        /// reference, so changes made to it after binding show on the next paint.
        /// </summary>
        private List<ChartSeries> series = new List<ChartSeries>();

        public CustomChart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            // The whole layout is computed from Width and Height, so the control must repaint
            // fully on every resize.
            ResizeRedraw = true;
        }

        /// <summary>
        /// Draws the series; the first value of each point is plotted against the point's label.
        /// </summary>
        public void BindChart(List<ChartSeries> chartSeries)
        {
            series = chartSeries ?? new List<ChartSeries>();
            Invalidate();
        }

        /// <summary>
        /// A null or empty DataValue plots as 0, which keeps Max, Min and Sum from failing.
        /// </summary>
        private static double Value(ChartDataPoint point)
        {
            return point.DataValue != null && point.DataValue.Length > 0 ? point.DataValue[0] : 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Series with no points are left out of the legend as well, so each later series takes
            // the next colour.
            List<ChartSeries> shown = series.Where(s => s.DataPoints != null && s.DataPoints.Count > 0).ToList();
            if (shown.Count == 0)
                return;
            Graphics g = e.Graphics;
            // Leaves 50 px on the left for the axis numbers and 50 px at the bottom for labels and
            // legend. With a 400x300 control the plot is (50, 10, 340, 250), and it never gets
            // smaller than 10x10.
            Rectangle plot = new Rectangle(50, 10, Math.Max(10, Width - 60), Math.Max(10, Height - 50));
            // Legend under the plot.
            for (int i = 0; i < shown.Count; i++)
            {
                // Legend entries are spaced 120 px apart: a 10x10 swatch with the series name 12
                // px to its right.
                using (Brush brush = new SolidBrush(Palette[i % Palette.Length]))
                    g.FillRectangle(brush, plot.Left + i * 120, Height - 16, 10, 10);
                g.DrawString(shown[i].SeriesName ?? string.Empty, Font, Brushes.Black, plot.Left + i * 120 + 12, Height - 18);
            }
            if (shown[0].SeriesType == ChartSeries.SeriesTypeEnum.Donut)
            {
                DrawDonut(g, shown[0], plot);
                return;
            }
            // Slots follow the order in which labels are first seen: all labels of the first
            // series, then any new labels from later series.
            List<string> labels = shown.SelectMany(s => s.DataPoints.Select(p => p.Label ?? string.Empty)).Distinct().ToList();
            // The scale always includes zero. For values from -10 to 30, min is -10, max is 30 and
            // range is 40, so the zero line sits a quarter of the plot height above the bottom. If
            // every value is 0, range falls back to 1.
            double max = Math.Max(0, shown.Max(s => s.DataPoints.Max(Value)));
            double min = Math.Min(0, shown.Min(s => s.DataPoints.Min(Value)));
            double range = Math.Max(1, max - min);
            Func<double, float> yOf = v => plot.Bottom - (float)((v - min) / range * plot.Height);
            g.DrawLine(Pens.Gray, plot.Left, plot.Top, plot.Left, plot.Bottom);
            // The baseline at zero, which columns grow up or down from.
            g.DrawLine(Pens.Gray, plot.Left, yOf(0), plot.Right, yOf(0));
            g.DrawString(max.ToString("0.##"), Font, Brushes.Gray, 0, plot.Top);
            g.DrawString(min.ToString("0.##"), Font, Brushes.Gray, 0, plot.Bottom - Font.Height);
            float slot = (float)plot.Width / Math.Max(1, labels.Count);
            List<ChartSeries> columns = shown.Where(s => s.SeriesType != ChartSeries.SeriesTypeEnum.Line && s.SeriesType != ChartSeries.SeriesTypeEnum.LINE).ToList();
            for (int l = 0; l < labels.Count; l++)
            {
                float x = plot.Left + l * slot;
                g.DrawString(labels[l], Font, Brushes.Black, new RectangleF(x, plot.Bottom + 2, slot, Font.Height), new StringFormat { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter });
                for (int c = 0; c < columns.Count; c++)
                {
                    // Only the first point with this label is used, and a series that lacks the
                    // label leaves its place in the slot empty.
                    ChartDataPoint point = columns[c].DataPoints.FirstOrDefault(p => (p.Label ?? string.Empty) == labels[l]);
                    if (point == null)
                        continue;
                    // The middle 80% of the slot is split among the column series. With a 100 px
                    // slot and two series, each column is 40 px wide and starts at x+10 or x+50,
                    // drawn 38 px wide.
                    float width = slot * 0.8F / columns.Count;
                    // Using the upper of the two y values lets negative values hang down from the
                    // baseline, with height equal to the absolute difference.
                    float top = Math.Min(yOf(Value(point)), yOf(0));
                    // The colour comes from the series' index in shown, so it matches its legend
                    // swatch.
                    using (Brush brush = new SolidBrush(Palette[shown.IndexOf(columns[c]) % Palette.Length]))
                        g.FillRectangle(brush, x + slot * 0.1F + c * width, top, Math.Max(1, width - 2), Math.Abs(yOf(Value(point)) - yOf(0)));
                }
            }
            foreach (ChartSeries line in shown.Except(columns))
            {
                // Each point is placed at the centre of its label's slot, and points are joined in
                // series order, not slot order.
                PointF[] points = line.DataPoints.Select(p => new PointF(plot.Left + labels.IndexOf(p.Label ?? string.Empty) * slot + slot / 2, yOf(Value(p)))).ToArray();
                using (Pen pen = new Pen(Palette[shown.IndexOf(line) % Palette.Length], 2))
                {
                    // DrawLines needs at least two points, so a one-point series shows only its
                    // dot.
                    if (points.Length > 1)
                        g.DrawLines(pen, points);
                    foreach (PointF p in points)
                        g.DrawEllipse(pen, p.X - 2, p.Y - 2, 4, 4);
                }
            }
        }

        private void DrawDonut(Graphics g, ChartSeries donut, Rectangle plot)
        {
            // Slices use absolute values. If the total is 0, nothing is drawn beyond the legend
            // already painted.
            double total = donut.DataPoints.Sum(p => Math.Abs(Value(p)));
            if (total <= 0)
                return;
            // The circle takes at most half the plot width so its value list fits to the right.
            int size = Math.Min(plot.Width / 2, plot.Height);
            Rectangle circle = new Rectangle(plot.Left, plot.Top, size, size);
            // Starts at 12 o'clock; GDI+ sweeps clockwise. Values 30 and 10 give a total of 40 and
            // sweeps of 270 and 90 degrees.
            float start = -90;
            for (int i = 0; i < donut.DataPoints.Count; i++)
            {
                float sweep = (float)(Math.Abs(Value(donut.DataPoints[i])) / total * 360);
                // Slice colours follow the point index, not the series index.
                using (Brush brush = new SolidBrush(Palette[i % Palette.Length]))
                {
                    g.FillPie(brush, circle, start, sweep);
                    g.FillRectangle(brush, circle.Right + 20, plot.Top + i * (Font.Height + 4), 10, 10);
                }
                // The text shows the signed value even though the slice used its absolute value.
                g.DrawString(string.Format("{0}: {1:0.##}", donut.DataPoints[i].Label, Value(donut.DataPoints[i])), Font, Brushes.Black, circle.Right + 34, plot.Top + i * (Font.Height + 4) - 2);
                start += sweep;
            }
            int hole = size / 2;
            // A white circle of half the diameter, centred: with size 200 the hole is 100 px wide
            // at offset 50.
            g.FillEllipse(Brushes.White, circle.Left + hole / 2, circle.Top + hole / 2, hole, hole);
        }
    }
}
