// Stands in for the NPlot charting library (namespaces NPlot and NPlot.Windows): a small
// replacement drawn with System.Drawing. PlotSurface2D is a control that draws the grid, line
// plots and point plots added to it against its X and Y axes (linear or date/time), with title,
// axis labels, tick labels and a legend.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace NPlot
{
    /// <summary>
    /// Something that can be added to a PlotSurface2D and drawn inside its plot area.
    /// </summary>
    public interface IDrawable
    {
        void Draw(Graphics g, Axis pXAxis, Axis pYAxis, Rectangle pArea);
    }

    public abstract class Axis
    {
        public double WorldMin;
        public double WorldMax;
        public string Label;
        public string NumberFormat;
        public float TicksAngle;
        public float TicksLabelAngle;
        public float MinPhysicalLargeTickStep;

        protected Axis(double pMin, double pMax)
        {
            WorldMin = pMin;
            WorldMax = pMax;
        }

        // Положение мирового значения в пикселях вдоль оси длиной pLength
        internal float ToPhysical(double pWorld, float pStart, float pLength)
        {
            double range = WorldMax - WorldMin;
            if (range == 0) range = 1;
            return pStart + (float)((pWorld - WorldMin) / range * pLength);
        }

        internal abstract List<double> Ticks(float pLength);
        internal abstract string TickText(double pWorld);
    }

    public class LinearAxis : Axis
    {
        public LinearAxis(double pMin, double pMax) : base(pMin, pMax) { }

        internal override List<double> Ticks(float pLength)
        {
            List<double> ticks = new List<double>();
            double range = WorldMax - WorldMin;
            if (range <= 0) return ticks;
            // Шаг 1, 2 или 5 на степень десяти, не меньше 40 пикселей
            int maxCount = Math.Max(2, (int)(pLength / Math.Max(40, MinPhysicalLargeTickStep)));
            double step = Math.Pow(10, Math.Floor(Math.Log10(range / maxCount)));
            foreach (double m in new double[] { 1, 2, 5, 10 })
            {
                if (range / (step * m) <= maxCount) { step *= m; break; }
            }
            for (double t = Math.Ceiling(WorldMin / step) * step; t <= WorldMax; t += step)
                ticks.Add(t);
            return ticks;
        }

        internal override string TickText(double pWorld)
        {
            return pWorld.ToString(NumberFormat ?? "G");
        }
    }

    /// <summary>
    /// The world values of this axis are DateTime ticks.
    /// </summary>
    public class DateTimeAxis : Axis
    {
        private static readonly TimeSpan[] Steps = {
            TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(5), TimeSpan.FromMinutes(15), TimeSpan.FromMinutes(30),
            TimeSpan.FromHours(1), TimeSpan.FromHours(3), TimeSpan.FromHours(6), TimeSpan.FromHours(12),
            TimeSpan.FromDays(1), TimeSpan.FromDays(2), TimeSpan.FromDays(7), TimeSpan.FromDays(14),
            TimeSpan.FromDays(30), TimeSpan.FromDays(91), TimeSpan.FromDays(365) };

        public DateTimeAxis(DateTime pMin, DateTime pMax) : base(pMin.Ticks, pMax.Ticks) { }

        internal override List<double> Ticks(float pLength)
        {
            List<double> ticks = new List<double>();
            double range = WorldMax - WorldMin;
            if (range <= 0) return ticks;
            int maxCount = Math.Max(2, (int)(pLength / Math.Max(60, MinPhysicalLargeTickStep)));
            long step = Steps[Steps.Length - 1].Ticks;
            foreach (TimeSpan s in Steps)
            {
                if (range / s.Ticks <= maxCount) { step = s.Ticks; break; }
            }
            for (long t = ((long)WorldMin + step - 1) / step * step; t <= WorldMax; t += step)
                ticks.Add(t);
            return ticks;
        }

        internal override string TickText(double pWorld)
        {
            return new DateTime((long)pWorld).ToString(NumberFormat ?? "g");
        }
    }

    /// <summary>
    /// HorizontalGridType and VerticalGridType are never read. Dotted lines are always drawn at
    /// every tick of both axes, whereas NPlot decides from the grid type whether and where lines
    /// are drawn.
    /// </summary>
    public class Grid : IDrawable
    {
        public enum GridType { Fine }

        public GridType HorizontalGridType;
        public GridType VerticalGridType;

        public void Draw(Graphics g, Axis pXAxis, Axis pYAxis, Rectangle pArea)
        {
            // Линии сетки по делениям осей
            using (Pen pen = new Pen(Color.LightGray))
            {
                pen.DashStyle = DashStyle.Dot;
                foreach (double t in pXAxis.Ticks(pArea.Width))
                {
                    float x = pXAxis.ToPhysical(t, pArea.Left, pArea.Width);
                    g.DrawLine(pen, x, pArea.Top, x, pArea.Bottom);
                }
                foreach (double t in pYAxis.Ticks(pArea.Height))
                {
                    float y = pYAxis.ToPhysical(t, pArea.Bottom, -pArea.Height);
                    g.DrawLine(pen, pArea.Left, y, pArea.Right, y);
                }
            }
        }
    }

    /// <summary>
    /// Empty in this stub: setting a Legend only switches the legend on, and its place and look are
    /// fixed by DrawLegend, unlike NPlot's Legend with its own placement and style settings.
    /// </summary>
    public class Legend
    {
    }

    public class Marker
    {
        /// <summary>
        /// Only two marker types exist here, and any type other than FilledCircle is drawn as a
        /// diagonal cross; NPlot offers many more.
        /// </summary>
        public enum MarkerType { Cross1, FilledCircle }

        public MarkerType Type;
        public int Size;
        public Pen Pen;

        public Marker(MarkerType pType, int pSize, Pen pPen)
        {
            Type = pType;
            Size = pSize;
            Pen = pPen;
        }

        internal void Draw(Graphics g, float x, float y)
        {
            float h = Size / 2f;
            if (Type == MarkerType.FilledCircle)
            {
                using (Brush b = new SolidBrush(Pen.Color))
                    g.FillEllipse(b, x - h, y - h, Size, Size);
            }
            else
            {
                g.DrawLine(Pen, x - h, y - h, x + h, y + h);
                g.DrawLine(Pen, x - h, y + h, x + h, y - h);
            }
        }
    }

    /// <summary>
    /// Common part of the line and point plots. The data may be arrays or single values of
    /// DateTime or numbers; without abscissa data the point index is used.
    /// </summary>
    public abstract class BasePlot : IDrawable
    {
        public object AbscissaData;
        public object OrdinateData;
        public string Label;
        public bool ShowInLegend = true;

        internal static List<double> ToWorld(object pData)
        {
            List<double> res = new List<double>();
            if (pData == null) return res;
            IEnumerable list = (pData is IEnumerable && !(pData is string)) ? (IEnumerable)pData : new object[] { pData };
            foreach (object o in list)
                res.Add(o is DateTime ? ((DateTime)o).Ticks : Convert.ToDouble(o));
            return res;
        }

        internal PointF[] Points(Axis pXAxis, Axis pYAxis, Rectangle pArea)
        {
            List<double> ys = ToWorld(OrdinateData);
            List<double> xs = ToWorld(AbscissaData);
            int n = AbscissaData == null ? ys.Count : Math.Min(xs.Count, ys.Count);
            PointF[] pts = new PointF[n];
            for (int i = 0; i < n; i++)
            {
                pts[i] = new PointF(pXAxis.ToPhysical(AbscissaData == null ? i : xs[i], pArea.Left, pArea.Width),
                                    pYAxis.ToPhysical(ys[i], pArea.Bottom, -pArea.Height));
            }
            return pts;
        }

        public abstract void Draw(Graphics g, Axis pXAxis, Axis pYAxis, Rectangle pArea);

        // Образец для легенды в прямоугольнике r
        internal abstract void DrawSample(Graphics g, RectangleF r);
    }

    public class LinePlot : BasePlot
    {
        public Pen Pen = new Pen(Color.Black);
        public bool Shadow;

        public override void Draw(Graphics g, Axis pXAxis, Axis pYAxis, Rectangle pArea)
        {
            PointF[] pts = Points(pXAxis, pYAxis, pArea);
            if (pts.Length < 2) return;
            if (Shadow)
            {
                // Тень - та же линия серым цветом со сдвигом на 2 пикселя
                using (Pen sp = new Pen(Color.FromArgb(100, Color.Gray), Pen.Width))
                {
                    PointF[] sh = new PointF[pts.Length];
                    for (int i = 0; i < pts.Length; i++)
                        sh[i] = new PointF(pts[i].X + 2, pts[i].Y + 2);
                    g.DrawLines(sp, sh);
                }
            }
            g.DrawLines(Pen, pts);
        }

        internal override void DrawSample(Graphics g, RectangleF r)
        {
            g.DrawLine(Pen, r.Left, r.Top + r.Height / 2, r.Right, r.Top + r.Height / 2);
        }
    }

    public class PointPlot : BasePlot
    {
        public Marker Marker;

        public PointPlot() : this(new Marker(Marker.MarkerType.FilledCircle, 4, new Pen(Color.Black))) { }

        public PointPlot(Marker pMarker)
        {
            Marker = pMarker;
        }

        public override void Draw(Graphics g, Axis pXAxis, Axis pYAxis, Rectangle pArea)
        {
            foreach (PointF p in Points(pXAxis, pYAxis, pArea))
                Marker.Draw(g, p.X, p.Y);
        }

        internal override void DrawSample(Graphics g, RectangleF r)
        {
            Marker.Draw(g, r.Left + r.Width / 2, r.Top + r.Height / 2);
        }
    }
}

namespace NPlot.Windows
{
    using System.Windows.Forms;

    public class PlotSurface2D : Control
    {
        private List<IDrawable> Drawables = new List<IDrawable>();

        public Axis XAxis1 { get; set; }
        /// <summary>
        /// XAxis2 and YAxis2 are stored but never drawn or used to place plots; only XAxis1 and
        /// YAxis1 take part in painting.
        /// </summary>
        public Axis XAxis2 { get; set; }
        public Axis YAxis1 { get; set; }
        public Axis YAxis2 { get; set; }
        public Legend Legend { get; set; }
        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public SmoothingMode SmoothingMode { get; set; }
        /// <summary>
        /// From here down to RightMenu the properties are only stored and nothing in this stub
        /// reads them, whereas NPlot acts on them when drawing and handling the mouse.
        /// </summary>
        public bool AutoScaleAutoGeneratedAxes { get; set; }
        public bool AutoScaleTitle { get; set; }
        public bool DateTimeToolTip { get; set; }
        public bool ShowCoordinates { get; set; }
        public int LegendZOrder { get; set; }
        public object RightMenu { get; set; }

        public PlotSurface2D()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            TitleFont = new Font("Arial", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// No axes are created from the added data here: unless XAxis1 and YAxis1 have been set,
        /// OnPaint draws no plot at all, whereas NPlot's PlotSurface2D generates axes that fit what
        /// it is given.
        /// </summary>
        public void Add(IDrawable p)
        {
            Drawables.Add(p);
            Invalidate();
        }

        public void Clear()
        {
            Drawables.Clear();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode;
            float titleHeight = 0;
            if (!string.IsNullOrEmpty(Title))
            {
                SizeF ts = g.MeasureString(Title, TitleFont);
                titleHeight = ts.Height;
                g.DrawString(Title, TitleFont, Brushes.Black, (Width - ts.Width) / 2, 4);
            }
            if (XAxis1 != null && YAxis1 != null)
            {
                // Поля под подписи делений и осей
                Rectangle area = new Rectangle(70, (int)titleHeight + 15, Width - 90, Height - (int)titleHeight - 95);
                if (area.Width > 10 && area.Height > 10)
                {
                    DrawAxes(g, area);
                    GraphicsState st = g.Save();
                    g.SetClip(area);
                    foreach (IDrawable d in Drawables)
                        d.Draw(g, XAxis1, YAxis1, area);
                    g.Restore(st);
                    if (Legend != null)
                        DrawLegend(g, area);
                }
            }
            base.OnPaint(e);
        }

        private void DrawAxes(Graphics g, Rectangle area)
        {
            Font f = Font;
            g.DrawRectangle(Pens.Black, area);
            foreach (double t in XAxis1.Ticks(area.Width))
            {
                float x = XAxis1.ToPhysical(t, area.Left, area.Width);
                g.DrawLine(Pens.Black, x, area.Bottom, x, area.Bottom + 4);
                // Подпись деления повернута на TicksLabelAngle вокруг своего начала
                GraphicsState st = g.Save();
                g.TranslateTransform(x, area.Bottom + 6);
                g.RotateTransform(XAxis1.TicksLabelAngle);
                string s = XAxis1.TickText(t);
                g.DrawString(s, f, Brushes.Black, XAxis1.TicksLabelAngle == 0 ? -g.MeasureString(s, f).Width / 2 : 0, 0);
                g.Restore(st);
            }
            foreach (double t in YAxis1.Ticks(area.Height))
            {
                float y = YAxis1.ToPhysical(t, area.Bottom, -area.Height);
                g.DrawLine(Pens.Black, area.Left - 4, y, area.Left, y);
                string s = YAxis1.TickText(t);
                SizeF sz = g.MeasureString(s, f);
                g.DrawString(s, f, Brushes.Black, area.Left - 6 - sz.Width, y - sz.Height / 2);
            }
            if (!string.IsNullOrEmpty(XAxis1.Label))
            {
                SizeF sz = g.MeasureString(XAxis1.Label, f);
                g.DrawString(XAxis1.Label, f, Brushes.Black, area.Left + (area.Width - sz.Width) / 2, Height - sz.Height - 4);
            }
            if (!string.IsNullOrEmpty(YAxis1.Label))
            {
                SizeF sz = g.MeasureString(YAxis1.Label, f);
                GraphicsState st = g.Save();
                g.TranslateTransform(4, area.Top + (area.Height + sz.Width) / 2);
                g.RotateTransform(-90);
                g.DrawString(YAxis1.Label, f, Brushes.Black, 0, 0);
                g.Restore(st);
            }
        }

        // Легенда в правом верхнем углу области графика
        private void DrawLegend(Graphics g, Rectangle area)
        {
            List<NPlot.BasePlot> items = new List<NPlot.BasePlot>();
            float w = 0;
            foreach (IDrawable d in Drawables)
            {
                NPlot.BasePlot p = d as NPlot.BasePlot;
                if (p != null && p.ShowInLegend && !string.IsNullOrEmpty(p.Label))
                {
                    items.Add(p);
                    w = Math.Max(w, g.MeasureString(p.Label, Font).Width);
                }
            }
            if (items.Count == 0) return;
            float lh = Font.Height + 2;
            RectangleF box = new RectangleF(area.Right - w - 40, area.Top + 5, w + 35, lh * items.Count + 6);
            g.FillRectangle(Brushes.White, box);
            g.DrawRectangle(Pens.Black, box.X, box.Y, box.Width, box.Height);
            for (int i = 0; i < items.Count; i++)
            {
                float y = box.Top + 3 + i * lh;
                items[i].DrawSample(g, new RectangleF(box.Left + 4, y, 20, lh));
                g.DrawString(items[i].Label, Font, Brushes.Black, box.Left + 28, y);
            }
        }
    }
}
