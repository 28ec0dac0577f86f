// Stand-in for System.Windows.Forms.DataVisualization.Charting, the .NET Framework's chart control. Mono ships
// only a skeleton of it (Chart.BeginInit and adding to its collections throw NotImplementedException, a chart
// area has no axes), so the called members are written here: a chart keeps its areas, series and titles, and
// paints its first series as columns under its first title.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public NamedCollection<ChartArea> ChartAreas { get; } = new NamedCollection<ChartArea>();
        public NamedCollection<Series> Series { get; } = new NamedCollection<Series>();
        public NamedCollection<Title> Titles { get; } = new NamedCollection<Title>();
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle area = ClientRectangle;
            if (Titles.Count > 0)
            {
                TextRenderer.DrawText(e.Graphics, Titles[0].Text, Font, new Rectangle(0, 0, Width, Font.Height + 4), ForeColor);
                area = Rectangle.FromLTRB(0, Font.Height + 4, Width, Height);
            }
            if (Series.Count == 0 || Series[0].Points.Count == 0)
            {
                return;
            }
            Series series = Series[0];
            double top = Math.Max(series.Points.Max(point => point.YValues[0]), 1e-9);
            int width = area.Width / series.Points.Count;
            int height = area.Height - 2 * (Font.Height + 2);
            for (int i = 0; i < series.Points.Count; i++)
            {
                DataPoint point = series.Points[i];
                int bar = (int)(height * Math.Max(point.YValues[0], 0) / top);
                Rectangle column = new Rectangle(area.Left + i * width + width / 4, area.Bottom - Font.Height - 2 - bar, width / 2, bar);
                e.Graphics.FillRectangle(Brushes.SteelBlue, column);
                Rectangle below = new Rectangle(area.Left + i * width, area.Bottom - Font.Height - 2, width, Font.Height + 2);
                TextRenderer.DrawText(e.Graphics, point.AxisLabel, Font, below, ForeColor, TextFormatFlags.HorizontalCenter);
                if (series.IsValueShownAsLabel)
                {
                    Rectangle above = new Rectangle(below.Left, column.Top - Font.Height - 2, width, Font.Height + 2);
                    TextRenderer.DrawText(e.Graphics, point.YValues[0].ToString(), Font, above, ForeColor, TextFormatFlags.HorizontalCenter);
                }
            }
        }
    }

    public abstract class ChartNamedElement
    {
        public string Name { get; set; }
    }

    /// <summary>A chart's elements; a name that none has is refused, as the chart refuses it.</summary>
    public class NamedCollection<T> : Collection<T> where T : ChartNamedElement
    {
        public T this[string name]
        {
            get
            {
                return this.FirstOrDefault(item => item.Name == name)
                    ?? throw new ArgumentException("A chart element with the name '" + name + "' could not be found in the '" + typeof(T).Name + "' collection.");
            }
        }
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Axis
    {
        public Color LineColor { get; set; }
        public string Title { get; set; }
        public Grid MajorGrid { get; } = new Grid();
    }

    public class Grid
    {
        public Color LineColor { get; set; }
    }

    public class Title : ChartNamedElement
    {
        public string Text { get; set; }
    }

    public class Series : ChartNamedElement
    {
        public string ChartArea { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public string Label { get; set; }
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>Adds a point of that X value (shown as its label) and Y values; returns its index.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            Add(new DataPoint { AxisLabel = Convert.ToString(xValue), YValues = yValue.Select(Convert.ToDouble).ToArray() });
            return Count - 1;
        }
    }

    public class DataPoint
    {
        public string AxisLabel { get; set; }
        public double[] YValues { get; set; }
    }
}
