/*
 * Models one price sample (open, close, high, low, a separate value, a label and a date) that
 * raises PropertyChanged from each setter so bound views refresh when a field is set. The static
 * GetData builds an observable list of such samples filled with random numbers, and Avarage is
 * worked out again on each read from the four prices.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace WpfApplication1
{
    public class Data : INotifyPropertyChanged
    {
        int open;
        public int Open
        {
            get { return open; }
            set { open = value; PropChanged("Open"); }
        }
        int close;
        public int Close
        {
            get { return close; }
            set { close = value; PropChanged("Close"); }
        }
        int high;
        public int High
        {
            get { return high; }
            set { high = value; PropChanged("High"); }
        }
        int low;
        public int Low
        {
            get { return low; }
            set { low = value; PropChanged("Low"); }
        }
        int value;
        public int Value
        {
            get { return value; }
            // The setter's implicit parameter is also named value, so this.value is needed to
            // reach the field; a bare value = value would only assign the parameter to itself.
            set { this.value = value; PropChanged("Value"); }
        }
        string label;

        public string Label
        {
            get { return label; }
            set { label = value;PropChanged("Label"); }
        }
        DateTime date;

        public DateTime Date
        {
            get { return date; }
            set { date = value; PropChanged("Date"); }
        }

        public double Avarage
        {
            get { return (Open + Close + High + Low) / 4.0; }
        }

        public static ObservableCollection<Data> GetData(int points, int rangeStart, int rangeEnd)
        {

            ObservableCollection<Data> res = new ObservableCollection<Data>();

            Random rand = new Random();
            for (int i = 0; i < points; i++)
            {
                res.Add(new Data()
                {
                    Date = DateTime.Now.AddDays(i),
                    Label="Item "+i,
                    Open = rand.Next(rangeStart, rangeEnd),
                    Close = rand.Next(rangeStart, rangeEnd),
                    High = rand.Next(rangeStart, rangeEnd),
                    Low = rand.Next(rangeStart, rangeEnd),
                    Value = rand.Next(rangeStart, rangeEnd)
                });
            }


            return res;
        }
        public event PropertyChangedEventHandler PropertyChanged;
        public void PropChanged(string name)
        {
            // With no subscribers the event is null, so the check skips the call instead of
            // throwing.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }

}
