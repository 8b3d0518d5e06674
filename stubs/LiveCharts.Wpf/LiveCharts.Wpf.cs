// Stand-in for the charting package LiveCharts.Wpf 0.9.7, which can't be had here.
// It holds only the members that Puma Budget's MainWindow uses; the charts keep
// what they are given and draw nothing. On Windows the real package is used.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace LiveCharts
{
    public enum LegendLocation
    {
        Bottom,
        Right
    }

    public class ChartValues<T> : ObservableCollection<T>
    {
    }

    public class SeriesCollection : ObservableCollection<LiveCharts.Wpf.Series>
    {
    }
}

namespace LiveCharts.Defaults
{
    public class ObservableValue
    {
        public ObservableValue(double value)
        {
            Value = value;
        }

        public double Value { get; set; }
    }
}

namespace LiveCharts.Wpf
{
    public class Series : FrameworkElement
    {
        public string Title { get; set; }
        public IList Values { get; set; }
        public bool DataLabels { get; set; }
    }

    public class PieSeries : Series
    {
    }

    public class ColumnSeries : Series
    {
    }

    public class Axis : FrameworkElement
    {
        public static readonly DependencyProperty LabelsProperty =
            DependencyProperty.Register("Labels", typeof(IList<string>), typeof(Axis));
        public static readonly DependencyProperty LabelFormatterProperty =
            DependencyProperty.Register("LabelFormatter", typeof(Func<double, string>), typeof(Axis));

        public IList<string> Labels
        {
            get { return (IList<string>)GetValue(LabelsProperty); }
            set { SetValue(LabelsProperty, value); }
        }

        public Func<double, string> LabelFormatter
        {
            get { return (Func<double, string>)GetValue(LabelFormatterProperty); }
            set { SetValue(LabelFormatterProperty, value); }
        }
    }

    public class Chart : Control
    {
        public static readonly DependencyProperty SeriesProperty =
            DependencyProperty.Register("Series", typeof(SeriesCollection), typeof(Chart));

        public SeriesCollection Series
        {
            get { return (SeriesCollection)GetValue(SeriesProperty); }
            set { SetValue(SeriesProperty, value); }
        }

        public LegendLocation LegendLocation { get; set; }
    }

    public class PieChart : Chart
    {
        public double InnerRadius { get; set; }

        // Nothing is drawn, so there is nothing to redraw
        public void Update(bool restartView, bool force)
        {
        }
    }

    public class CartesianChart : Chart
    {
        /// <summary>
        /// AxisX and AxisY here are fixed plain lists that draw nothing. In LiveCharts they are
        /// settable AxesCollection dependency properties.
        /// </summary>
        public List<Axis> AxisX { get; } = new List<Axis>();
        public List<Axis> AxisY { get; } = new List<Axis>();
    }
}
