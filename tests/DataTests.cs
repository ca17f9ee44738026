/*
 * Checks the Data records: what GetData builds, its empty and out-of-range cases, the Avarage
 * mean, and the PropertyChanged names.
 */
using System;
using System.Collections.Generic;
using WpfApplication1;
using Xunit;

public class DataTests
{
    [Fact]
    public void GetDataMakesTheWindowsRecords()
    {
        var data = Data.GetData(3, 10, 1000);
        Assert.Equal(3, data.Count);
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal("Item " + i, data[i].Label);
            if (i > 0)
                Assert.Equal(1, Math.Round((data[i].Date - data[i - 1].Date).TotalDays, 3));
            foreach (int value in new[] { data[i].Open, data[i].Close, data[i].High, data[i].Low, data[i].Value })
                Assert.InRange(value, 10, 999);
        }
    }

    [Fact]
    public void GetDataWithNoPointsIsEmptyAndAStartAboveTheEndThrows()
    {
        Assert.Empty(Data.GetData(0, 10, 1000));
        Assert.Throws<ArgumentOutOfRangeException>(() => Data.GetData(1, 1000, 10));
    }

    [Fact]
    public void AvarageIsTheMeanOfOpenCloseHighAndLow()
    {
        // (10 + 20 + 30 + 41) / 4 = 101 / 4 = 25.25.
        Assert.Equal(25.25, new Data { Open = 10, Close = 20, High = 30, Low = 41 }.Avarage);
    }

    [Fact]
    public void PropertyChangedNamesEachPropertySet()
    {
        // A property set with no handler attached must run without throwing.
        new Data().Open = 1;
        var names = new List<string>();
        var data = new Data();
        data.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
        data.Open = 1; data.Close = 2; data.High = 3; data.Low = 4; data.Value = 5;
        data.Label = "Item 0"; data.Date = DateTime.Today;
        // The names must come in the same order as the sets above.
        Assert.Equal(new[] { "Open", "Close", "High", "Low", "Value", "Label", "Date" }, names);
    }
}
