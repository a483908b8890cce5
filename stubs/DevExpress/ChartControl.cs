// Stand-in for the DevExpress chart control (DevExpress.XtraCharts.ChartControl), which no package
// registry serves: a plain renderer of the candle series in the default pane and the volume series in
// its own pane, with a value scale, X labels, a legend whose indicator items can be unchecked, and a
// hit test for the candle under the mouse. Indicator lines, the crosshair and zooming aren't drawn.
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public class ChartControl : Control, ISupportInitialize
    {
        private readonly List<Tuple<Rectangle, Indicator>> legendChecks = new List<Tuple<Rectangle, Indicator>>();
        private XYDiagram diagram = new XYDiagram();

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Series.Changed += Invalidate;
        }

        public SeriesCollection Series { get; } = new SeriesCollection();
        public Legend Legend { get; } = new Legend();
        public List<Legend> Legends { get; } = new List<Legend>();
        public CrosshairOptions CrosshairOptions { get; } = new CrosshairOptions();
        public string PaletteName { get; set; }
        public bool AutoLayout { get; set; }
        public bool CacheToMemory { get; set; }
        public bool RuntimeHitTesting { get; set; }
        public DefaultBoolean CrosshairEnabled { get; set; }

        public object Diagram
        {
            get { return diagram; }
            set
            {
                diagram = (XYDiagram)value;
                diagram.AxisX.VisualRange.Changed += Invalidate;
                foreach (var pane in diagram.Panes) pane.Changed += Invalidate;
            }
        }

        public Series[] SeriesSerializable
        {
            set { foreach (var s in value) Series.Add(s); }
        }

        public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;
        public event CustomDrawAxisLabelEventHandler CustomDrawAxisLabel;
        public event CustomDrawCrosshairEventHandler CustomDrawCrosshair;
        public event LegendItemCheckedEventHandler LegendItemChecked;
        /// <summary>
        /// QueryCursor, Zoom, BeforeZoom and CustomDrawCrosshair are never raised in this stub;
        /// DevExpress raises them for the cursor, zooming and the crosshair.
        /// </summary>
        public event QueryCursorEventHandler QueryCursor;
        public event ChartZoomEventHandler Zoom;
        public event ChartBeforeZoomEventHandler BeforeZoom;

        public void BeginInit() { }
        public void EndInit() { }

        private new void Invalidate()
        {
            if (Series.Count > 0 && Series[0].Points.Count > 0)
                diagram.AxisX.WholeRange.MaxValue = Series[0].Points[Series[0].Points.Count - 1].DateTimeArgument;
            base.Invalidate();
        }

        private Series Candles { get { return Series.FirstOrDefault(s => s.View is CandleStickSeriesView); } }
        private Series Volumes { get { return Series.FirstOrDefault(s => s.View is SideBySideBarSeriesView); } }

        private bool VolumeVisible
        {
            get
            {
                var pane = diagram.Panes.FirstOrDefault(p => p.Name == (Volumes?.View as SideBySideBarSeriesView)?.PaneName);
                return Volumes != null && pane != null && pane.Visibility == ChartElementVisibility.Visible;
            }
        }

        /// <summary>The points inside the visual range once it is set, else every point.</summary>
        private List<SeriesPoint> VisiblePoints(Series series)
        {
            var range = diagram.AxisX.VisualRange;
            if (series == null) return new List<SeriesPoint>();
            if (range.Auto || !(range.MinValue is DateTime min) || !(range.MaxValue is DateTime max)) return series.Points.List.ToList();
            return series.Points.List.Where(p => p.DateTimeArgument >= min && p.DateTimeArgument <= max).ToList();
        }

        private Rectangle PricePane
        {
            get
            {
                var plot = Rectangle.FromLTRB(4, 22, Math.Max(5, Width - 60), Math.Max(23, Height - 20));
                return VolumeVisible ? new Rectangle(plot.X, plot.Y, plot.Width, plot.Height * 2 / 3) : plot;
            }
        }

        private Rectangle VolumePane
        {
            get
            {
                var price = PricePane;
                return Rectangle.FromLTRB(price.Left, price.Bottom + 4, price.Right, Math.Max(price.Bottom + 5, Height - 20));
            }
        }

        private static float Y(double value, double low, double high, Rectangle pane)
        {
            return high == low ? pane.Top + pane.Height / 2f : (float)(pane.Bottom - (value - low) / (high - low) * pane.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var candles = VisiblePoints(Candles);
            var font = Legend.Font;
            DrawLegend(g, font);
            if (candles.Count == 0) return;

            var pane = PricePane;
            double low = candles.Min(p => p.Values[0]), high = candles.Max(p => p.Values[1]);
            float slot = pane.Width / (float)candles.Count;
            var view = (CandleStickSeriesView)Candles.View;
            for (int i = 0; i < candles.Count; i++)
            {
                var p = candles[i];
                int index = Candles.Points.List.IndexOf(p);
                double previousClose = index > 0 ? Candles.Points[index - 1].Values[3] : p.Values[2];
                bool falls = view.ReductionOptions.ColorMode == ReductionColorMode.PreviousToCurrentValue ? p.Values[3] < previousClose : p.Values[3] < p.Values[2];
                var options = new CandleStickDrawOptions { Color = falls ? view.ReductionOptions.Color : view.Color };
                CustomDrawSeriesPoint?.Invoke(this, new CustomDrawSeriesPointEventArgs { Series = Candles, SeriesPoint = p, SeriesDrawOptions = options });
                float x = pane.Left + slot * i + slot / 2;
                using (var pen = new Pen(options.Color))
                using (var brush = new SolidBrush(options.Color))
                {
                    g.DrawLine(pen, x, Y(p.Values[1], low, high, pane), x, Y(p.Values[0], low, high, pane));
                    float top = Y(Math.Max(p.Values[2], p.Values[3]), low, high, pane), bottom = Y(Math.Min(p.Values[2], p.Values[3]), low, high, pane);
                    g.FillRectangle(brush, x - Math.Max(1, slot * 0.35f), top, Math.Max(2, slot * 0.7f), Math.Max(1, bottom - top));
                }
            }

            for (int t = 0; t <= 4; t++)
            {
                double value = low + (high - low) * t / 4;
                g.DrawString(value.ToString(low < 1 ? "0.0000" : "0.00", CultureInfo.InvariantCulture), font, Brushes.Black, pane.Right + 2, Y(value, low, high, pane) - 6);
            }
            foreach (var label in diagram.AxisY.CustomLabels.Where(l => l.AxisValue is double))
            {
                float y = Y((double)label.AxisValue, low, high, pane) - 7;
                using (var back = new SolidBrush(label.BackColor))
                using (var text = new SolidBrush(label.TextColor))
                {
                    g.FillRectangle(back, pane.Right + 1, y, 58, 14);
                    g.DrawString(label.Name, font, text, pane.Right + 2, y);
                }
            }

            if (VolumeVisible) DrawVolumes(g, candles, slot);

            int every = Math.Max(1, (int)Math.Ceiling(70 / slot));
            for (int i = 0; i < candles.Count; i += every)
            {
                var item = new AxisLabelItem { Axis = diagram.AxisX, AxisValue = candles[i].DateTimeArgument, Text = candles[i].DateTimeArgument.ToString("g") };
                CustomDrawAxisLabel?.Invoke(this, new CustomDrawAxisLabelEventArgs { Item = item });
                g.DrawString(item.Text, font, Brushes.Black, pane.Left + slot * i, Height - 18);
            }
        }

        private void DrawVolumes(Graphics g, List<SeriesPoint> candles, float slot)
        {
            var pane = VolumePane;
            var volumes = VisiblePoints(Volumes).Where(v => candles.Any(c => c.DateTimeArgument == v.DateTimeArgument)).ToList();
            double max = volumes.Count > 0 ? volumes.Max(v => v.Values[0]) : 0;
            foreach (var v in volumes)
            {
                var options = new BarDrawOptions { Color = Volumes.View.Color };
                CustomDrawSeriesPoint?.Invoke(this, new CustomDrawSeriesPointEventArgs { Series = Volumes, SeriesPoint = v, SeriesDrawOptions = options });
                int i = candles.FindIndex(c => c.DateTimeArgument == v.DateTimeArgument);
                float top = Y(v.Values[0], 0, max, pane);
                using (var brush = new SolidBrush(options.Color))
                    g.FillRectangle(brush, pane.Left + slot * i + slot * 0.15f, top, Math.Max(1, slot * 0.7f), pane.Bottom - top);
            }
        }

        private void DrawLegend(Graphics g, Font font)
        {
            legendChecks.Clear();
            float x = 4;
            var entries = Series.Select(s => Tuple.Create(s.Name, s.View.Color, (Indicator)null))
                .Concat(Series.Select(s => s.View).OfType<CandleStickSeriesView>().SelectMany(v => v.Indicators).Where(i => i.ShowInLegend).Select(i => Tuple.Create(i.Name, i.Color, i)));
            foreach (var entry in entries)
            {
                if (entry.Item3 != null && entry.Item3.CheckableInLegend)
                {
                    var box = new Rectangle((int)x, 5, 11, 11);
                    // The box is always drawn checked here; DevExpress draws each item's current
                    // check state.
                    ControlPaint.DrawCheckBox(g, box, ButtonState.Checked | ButtonState.Flat);
                    legendChecks.Add(Tuple.Create(box, entry.Item3));
                    x += 14;
                }
                using (var brush = new SolidBrush(entry.Item2))
                    g.DrawString(entry.Item1, font, brush, x, 4);
                x += g.MeasureString(entry.Item1, font).Width + 8;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var hit = legendChecks.FirstOrDefault(c => c.Item1.Contains(e.Location));
            if (hit != null)
                LegendItemChecked?.Invoke(this, new LegendItemCheckedEventArgs { CheckedElement = hit.Item2, NewCheckState = false });
        }

        /// <summary>The candle under the point, in the price pane.</summary>
        public ChartHitInfo CalcHitInfo(int x, int y)
        {
            // Only a candle is looked for here; DevExpress also reports hits on the legend, axes,
            // panes and other series.
            var candles = VisiblePoints(Candles);
            var pane = PricePane;
            var info = new ChartHitInfo();
            if (candles.Count == 0 || !pane.Contains(x, y)) return info;
            int i = (int)((x - pane.Left) / (pane.Width / (float)candles.Count));
            double low = candles.Min(p => p.Values[0]), high = candles.Max(p => p.Values[1]);
            var point = candles[Math.Min(i, candles.Count - 1)];
            if (y >= Y(point.Values[1], low, high, pane) - 3 && y <= Y(point.Values[0], low, high, pane) + 3)
                info.SeriesPoint = point;
            return info;
        }
    }
}
