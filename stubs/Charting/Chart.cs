// Stand-in for the .NET Framework chart control (System.Windows.Forms.DataVisualization.Charting).
// Mono's assembly of that name throws NotImplementedException on the first ChartAreas.Add, so the
// main form could not even open, and no package registry serves a working one. This library keeps
// the namespace, so the program's files stay unchanged, and holds only the members they call. It
// paints in the plainest form: the first title, each enabled series in its colour as a line (Point
// series as small markers) scaled to the points' range, grid lines while MajorGrid is enabled and
// the series names while the legend is enabled. There is no zoom, no cursor and no 3D.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line, FastLine, Spline, Point }

    public enum MarkerStyle { None, Triangle }

    public enum LightStyle { None }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new ElementCollection<ChartArea>(this);
            Legends = new ElementCollection<Legend>(this);
            Series = new SeriesCollection(this);
            Titles = new TitleCollection(this);
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        public ElementCollection<ChartArea> ChartAreas { get; private set; }
        public ElementCollection<Legend> Legends { get; private set; }
        public SeriesCollection Series { get; private set; }
        public TitleCollection Titles { get; private set; }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int top = 8;
            if (Titles.Count > 0)
            {
                g.DrawString(Titles[0].Text, Titles[0].Font, Brushes.Black, Width / 2f, top, new StringFormat { Alignment = StringAlignment.Center });
                top += Titles[0].Font.Height + 4;
            }
            bool legend = Legends.Count > 0 && Legends[0].Enabled && Series.Count > 0;
            int legendWidth = legend ? (int)Series.Max(s => g.MeasureString(s.Name, Font).Width) + 24 : 0;
            Rectangle plot = new Rectangle(40, top, Math.Max(1, Width - 50 - legendWidth), Math.Max(1, Height - top - 30));
            g.DrawRectangle(Pens.Gray, plot);

            // Only the first area's grid flags are read, and every series shares one plot and one
            // x/y range whatever its ChartArea names; the library gives each area its own plot and
            // axes.
            if (ChartAreas.Count > 0)
            {
                for (int i = 1; i < 5; i++)
                {
                    if (ChartAreas[0].AxisX.MajorGrid.Enabled)
                        g.DrawLine(Pens.LightGray, plot.Left + plot.Width * i / 5, plot.Top, plot.Left + plot.Width * i / 5, plot.Bottom);
                    if (ChartAreas[0].AxisY.MajorGrid.Enabled)
                        g.DrawLine(Pens.LightGray, plot.Left, plot.Top + plot.Height * i / 5, plot.Right, plot.Top + plot.Height * i / 5);
                }
            }

            List<DataPoint> puntos = Series.Where(s => s.Enabled).SelectMany(s => s.Points).ToList();
            if (puntos.Count > 0)
            {
                double xmin = puntos.Min(p => p.XValue), xmax = puntos.Max(p => p.XValue);
                double ymin = puntos.Min(p => p.YValues[0]), ymax = puntos.Max(p => p.YValues[0]);
                if (xmax == xmin) { xmax = xmin + 1; }
                if (ymax == ymin) { ymax = ymin + 1; }
                foreach (Series serie in Series.Where(s => s.Enabled && s.Points.Count > 0))
                {
                    PointF[] pixeles = serie.Points.Select(p => new PointF(
                        (float)(plot.Left + (p.XValue - xmin) / (xmax - xmin) * plot.Width),
                        (float)(plot.Bottom - (p.YValues[0] - ymin) / (ymax - ymin) * plot.Height))).ToArray();
                    using (Pen lapiz = new Pen(serie.Color))
                    using (Brush pincel = new SolidBrush(serie.Color))
                    {
                        if (serie.ChartType == SeriesChartType.Point)
                        {
                            float r = Math.Max(2, serie.MarkerSize) / 2f;
                            foreach (PointF p in pixeles)
                                g.FillRectangle(pincel, p.X - r, p.Y - r, 2 * r, 2 * r);
                        }
                        else if (pixeles.Length > 1)
                        {
                            g.DrawLines(lapiz, pixeles);
                        }
                    }
                }
            }

            if (legend)
            {
                int y = plot.Top;
                foreach (Series serie in Series)
                {
                    using (Brush pincel = new SolidBrush(serie.Color))
                        g.FillRectangle(pincel, plot.Right + 6, y + 3, 10, 8);
                    g.DrawString(serie.Name, Font, Brushes.Black, plot.Right + 18, y);
                    y += Font.Height + 2;
                }
            }
        }
    }

    /// <summary>
    /// Base of every part a chart owns; a change to a part repaints its chart.
    /// </summary>
    public abstract class ChartElement
    {
        internal Chart Chart;

        public string Name { get; set; }

        internal virtual void Adjuntar(Chart chart)
        {
            Chart = chart;
        }

        protected void Repintar()
        {
            if (Chart != null)
                Chart.Invalidate();
        }
    }

    public class ElementCollection<T> : Collection<T> where T : ChartElement
    {
        private readonly Chart chart;

        internal ElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        public T this[string name]
        {
            // A missing name makes First throw InvalidOperationException, where the library throws
            // ArgumentException; duplicate names are not rejected here, while the library refuses
            // them on insert.
            get { return this.First(elemento => elemento.Name == name); }
        }

        protected override void InsertItem(int index, T item)
        {
            item.Adjuntar(chart);
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class SeriesCollection : ElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart) { }

        public Series Add(string name)
        {
            Series serie = new Series { Name = name };
            Add(serie);
            return serie;
        }
    }

    public class TitleCollection : ElementCollection<Title>
    {
        internal TitleCollection(Chart chart) : base(chart) { }

        public Title Add(string text)
        {
            Title titulo = new Title { Text = text };
            Add(titulo);
            return titulo;
        }
    }

    public class Title : ChartElement
    {
        public string Text { get; set; }
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);
    }

    public class Legend : ChartElement
    {
        private bool enabled = true;

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Repintar(); }
        }
    }

    public class ChartArea : ChartElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();

        internal override void Adjuntar(Chart chart)
        {
            base.Adjuntar(chart);
            AxisX.MajorGrid.Adjuntar(chart);
            AxisY.MajorGrid.Adjuntar(chart);
        }
    }

    public class Axis
    {
        /// <summary>
        /// Axis titles and their font and alignment are kept but never painted; the library draws
        /// them beside the axis.
        /// </summary>
        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public StringAlignment TitleAlignment { get; set; }
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public Grid MajorGrid { get; } = new Grid();
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; }
    }

    public class Grid : ChartElement
    {
        private bool enabled = true;

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Repintar(); }
        }
    }

    public class Cursor
    {
        public bool AutoScroll { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
        public LightStyle LightStyle { get; set; }
        public int WallWidth { get; set; }
    }

    public class Series : ChartElement
    {
        private bool enabled = true;

        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string CustomProperties { get; set; }
        public Font Font { get; set; }
        public SeriesChartType ChartType { get; set; }
        /// <summary>
        /// Series default to black here; in the library the default is Color.Empty and the chart
        /// picks each series a colour from its palette.
        /// </summary>
        public Color Color { get; set; } = Color.Black;
        /// <summary>
        /// Stored only: painting ignores it and always draws filled squares, while the library
        /// draws the chosen marker shape.
        /// </summary>
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
        public DataPointCollection Points { get; } = new DataPointCollection();

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Repintar(); }
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : List<DataPoint>
    {
        /// <summary>
        /// Returns nothing here; the library's AddXY returns the index of the added point.
        /// </summary>
        public void AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new[] { yValue } });
        }

        public void InsertXY(int index, double xValue, double yValue)
        {
            Insert(index, new DataPoint { XValue = xValue, YValues = new[] { yValue } });
        }
    }
}
