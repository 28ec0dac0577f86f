// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono's own assembly is a skeleton (a chart
// area has no axes, a chart no titles, and adding to its collections throws NotImplementedException). The
// called members keep what they are given; elements are found by name as in the real chart, which throws
// for a name it does not hold. A chart renderer is not rebuilt: the chart draws nothing.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public Chart() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        public ChartNamedElementCollection<ChartArea> ChartAreas { get; } = new ChartNamedElementCollection<ChartArea>();
        public ChartNamedElementCollection<Series> Series { get; } = new ChartNamedElementCollection<Series>();
        public ChartNamedElementCollection<Title> Titles { get; } = new ChartNamedElementCollection<Title>();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public interface INamedElement { string Name { get; } }

    public class ChartNamedElementCollection<T> : Collection<T> where T : INamedElement
    {
        public T this[string name]
        {
            get
            {
                T element = this.FirstOrDefault(item => item.Name == name);
                if (element == null)
                {
                    throw new ArgumentException("No " + typeof(T).Name + " is named " + name);
                }
                return element;
            }
        }
    }

    public class ChartArea : INamedElement
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Axis
    {
        public Color LineColor { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public string Title { get; set; }
    }

    public class Grid
    {
        public Color LineColor { get; set; }
    }

    public class Series : INamedElement
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public string Label { get; set; }
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPoint
    {
        public object XValue { get; set; }
        public object[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(object xValue, params object[] yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = yValue });
            return Count - 1;
        }
    }

    public class Title : INamedElement
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }
}
