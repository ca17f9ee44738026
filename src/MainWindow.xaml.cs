/*
 * Binds the window to three random samples and paints the first three Rectangles that raise Loaded
 * white, green and red, in that order.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace WpfApplication1
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Counts handled Loaded events across calls, so it picks the colour for each rectangle.
        /// </summary>
        int count = 0;
        public MainWindow()
        {
            InitializeComponent();

            // Three samples, each number from 10 to 999.
            this.DataContext = Data.GetData(3,10,1000);

        }

        private void Rectangle_Loaded(object sender, RoutedEventArgs e)
        {
            // From the fourth Loaded event on, rectangles keep the fill they already had.
            if (count == 3)
                return;

            switch (count)
            {
                case 0:
                    (sender as Rectangle).Fill = Brushes.White; 
                    break;
                case 1:
                    (sender as Rectangle).Fill = Brushes.Green;
                    break;
                case 2:
                    (sender as Rectangle).Fill = Brushes.Red;
                    break;


            }
            
            count++;


        }
    }
}
