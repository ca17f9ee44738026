// Stand-in for the commercial chart control (xmlns http://schemas.infragistics.com/xaml), which no
// registry here serves. It has only the members MainWindow.xaml sets: the axes draw nothing, and
// the series draws one Rectangle per item, from its low to its high value.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Shapes;

[assembly: XmlnsDefinition("http://schemas.infragistics.com/xaml", "ChartStandIn")]

namespace ChartStandIn
{
    /// <summary>Holds the axes and the series as its own children, so that they inherit its DataContext.</summary>
    public class XamDataChart : Grid
    {
        /// <summary>
        /// Axes and Series both return the panel's one Children collection, so axes and series
        /// share a single list, whereas the library keeps them in separate collections.
        /// </summary>
        public UIElementCollection Axes { get { return Children; } }
        public UIElementCollection Series { get { return Children; } }
    }

    public class NumericYAxis : FrameworkElement
    {
    }

    public class CategoryXAxis : FrameworkElement
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(CategoryXAxis));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public string Label { get; set; }
    }

    /// <summary>One Rectangle per item, in the item's category slot, on a scale from 0 to the largest value.</summary>
    public class RangeColumnSeries : Panel
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(RangeColumnSeries),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsArrange, ItemsSourceChanged));
        public static readonly DependencyProperty XAxisProperty =
            DependencyProperty.Register("XAxis", typeof(CategoryXAxis), typeof(RangeColumnSeries));
        public static readonly DependencyProperty YAxisProperty =
            DependencyProperty.Register("YAxis", typeof(NumericYAxis), typeof(RangeColumnSeries));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public CategoryXAxis XAxis
        {
            get { return (CategoryXAxis)GetValue(XAxisProperty); }
            set { SetValue(XAxisProperty, value); }
        }

        public NumericYAxis YAxis
        {
            get { return (NumericYAxis)GetValue(YAxisProperty); }
            set { SetValue(YAxisProperty, value); }
        }

        public string LowMemberPath { get; set; }
        public string HighMemberPath { get; set; }

        /// <summary>
        /// Columns are rebuilt only when ItemsSource is replaced. Adding to or removing from the
        /// same collection leaves them unchanged, unlike the library, which follows
        /// collection-change notifications.
        /// </summary>
        static void ItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var series = (RangeColumnSeries)d;
            series.Children.Clear();
            if (e.NewValue != null)
                foreach (object item in (IEnumerable)e.NewValue)
                    series.Children.Add(new Rectangle { Tag = item });
        }

        double Read(object item, string path)
        {
            return Convert.ToDouble(item.GetType().GetProperty(path).GetValue(item, null));
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            double max = 0;
            foreach (Rectangle column in Children)
                max = Math.Max(max, Math.Max(Read(column.Tag, LowMemberPath), Read(column.Tag, HighMemberPath)));
            double slot = finalSize.Width / Math.Max(1, Children.Count);
            for (int i = 0; i < Children.Count; i++)
            {
                object item = ((Rectangle)Children[i]).Tag;
                double low = Read(item, LowMemberPath), high = Read(item, HighMemberPath);
                double bottom = max > 0 ? Math.Min(low, high) / max * finalSize.Height : 0;
                double top = max > 0 ? Math.Max(low, high) / max * finalSize.Height : 0;
                Children[i].Arrange(new Rect(slot * (i + 0.2), finalSize.Height - top, slot * 0.6, top - bottom));
            }
            return finalSize;
        }
    }
}
