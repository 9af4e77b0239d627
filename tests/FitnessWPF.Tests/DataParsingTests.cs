using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OxyPlot.Axes;
using Xunit;
using FitnessWPF;
using FitnessData = FitnessWPF.DataParsing.FitnessData;
using FitnessPoint = FitnessWPF.DataParsing.FitnessPoint;

public class DataParsingTests
{
    const int DAY = 0, WEEK = 1, MONTH = 2, YEAR = 3;

    // One 32-byte record as the device writes it.
    static byte[] Record(DateTime time, uint step, uint distance = 0, uint calories = 0, uint sportTime = 0, byte type = 0x23, byte kind = 0x0A)
    {
        // Layout: type at 0, month at 2, day at 3, kind at 5, a 16-bit year at 6, then 32-bit
        // step, distance, calories and sport time at 8, 12, 16 and 20. Bytes 1 and 4 stay zero.
        byte[] r = new byte[0x20];
        r[0] = type;
        r[2] = (byte)time.Month;
        r[3] = (byte)time.Day;
        r[5] = kind;
        BitConverter.GetBytes((ushort)time.Year).CopyTo(r, 6);
        BitConverter.GetBytes(step).CopyTo(r, 8);
        BitConverter.GetBytes(distance).CopyTo(r, 12);
        BitConverter.GetBytes(calories).CopyTo(r, 16);
        BitConverter.GetBytes(sportTime).CopyTo(r, 20);
        // Time of day is stored as seconds since midnight, so 08:00 is written as 28800.
        BitConverter.GetBytes((uint)time.TimeOfDay.TotalSeconds).CopyTo(r, 24);
        return r;
    }

    static List<FitnessData> Read(params byte[][] records)
    {
        string path = Path.GetTempFileName();
        try
        {
            // Records are written back to back with no header or separator.
            File.WriteAllBytes(path, records.SelectMany(r => r).ToArray());
            List<FitnessData> data = new List<FitnessData>();
            DataParsing.parsing(path, ref data);
            // Sorting happens here, so every test sees the list newest first.
            DataParsing.SortDataList(ref data);
            return data;
        }
        finally
        {
            File.Delete(path);
        }
    }

    /// <summary>
    /// Converts a date to the double that the points use as X, so dates can be compared directly.
    /// </summary>
    static double X(DateTime date) => DateTimeAxis.ToDouble(date);
    static double[] Steps(List<FitnessPoint> points) => points.Select(p => p.step_point.Y).ToArray();
    static double[] Dates(List<FitnessPoint> points) => points.Select(p => p.step_point.X).ToArray();

    // 2024-03-05 is a Tuesday, 2024-03-10 and 2023-12-31 are Sundays.
    static List<FitnessData> Sample() => Read(
        Record(new DateTime(2024, 3, 5, 8, 0, 0), 1000, 1500, 50, 600),
        Record(new DateTime(2023, 12, 31, 7, 0, 0), 100),
        Record(new DateTime(2024, 3, 10, 10, 0, 0), 200),
        Record(new DateTime(2024, 2, 28, 12, 0, 0), 300),
        Record(new DateTime(2024, 3, 5, 9, 30, 0), 500, 250, 20, 900));

    [Fact]
    public void ReadsRecordsNewestFirstWithTheirFields()
    {
        List<FitnessData> data = Sample();

        // Newest first: Mar 10, Mar 5 09:30, Mar 5 08:00, Feb 28, Dec 31.
        Assert.Equal(new[] { 200u, 500u, 1000u, 300u, 100u }, data.Select(d => d.step));
        FitnessData first = data[2];
        Assert.Equal(new DateTime(2024, 3, 5, 8, 0, 0), first.time);
        // A stored distance of 1500 reads back as 1.5.
        Assert.Equal(1.5, first.distance);
        Assert.Equal(50u, first.calories);
        Assert.Equal(600u, first.sport_time);
    }

    [Fact]
    public void TotalsEachDayWeekMonthAndYear()
    {
        List<FitnessData> data = Sample();

        List<FitnessPoint> days = DataParsing.TranslateTotalDataToPoint(data, DAY);
        // Both Mar 5 records fall on one day: steps 1000+500, distance 1.5+0.25, calories 50+20,
        // sport time 600+900.
        Assert.Equal(new[] { 200.0, 1500, 300, 100 }, Steps(days));
        Assert.Equal(1.75, days[1].distance_point.Y);
        Assert.Equal(70, days[1].calories_point.Y);
        Assert.Equal(1500, days[1].sport_time_point.Y);

        // Weeks are dated by their Sunday.
        List<FitnessPoint> weeks = DataParsing.TranslateTotalDataToPoint(data, WEEK);
        Assert.Equal(new[] { 200.0, 1500, 300, 100 }, Steps(weeks));
        Assert.Equal(new[] { X(new DateTime(2024, 3, 10)), X(new DateTime(2024, 3, 3)), X(new DateTime(2024, 2, 25)), X(new DateTime(2023, 12, 31)) }, Dates(weeks));

        // March is 200+1500 = 1700.
        Assert.Equal(new[] { 1700.0, 300, 100 }, Steps(DataParsing.TranslateTotalDataToPoint(data, MONTH)));
        // 2024 is 200+1500+300 = 2000.
        Assert.Equal(new[] { 2000.0, 100 }, Steps(DataParsing.TranslateTotalDataToPoint(data, YEAR)));
    }

    [Fact]
    public void ChartsEachPeriodWithAPointPerSlot()
    {
        List<FitnessData> data = Sample();

        List<FitnessPoint> day = DataParsing.TranslateDataToPoint(data, DAY, new DateTime(2024, 3, 5));
        Assert.Equal(24, day.Count);
        // The 08:00 record lands in slot 8 and the 09:30 record in slot 9. A slot's X is the start
        // of its hour.
        Assert.Equal(1000, day[8].step_point.Y);
        Assert.Equal(500, day[9].step_point.Y);
        Assert.Equal(1500, day.Sum(p => p.step_point.Y));
        Assert.Equal(X(new DateTime(2024, 3, 5, 9, 0, 0)), day[9].step_point.X);

        // Any day of the week gives the week from its Sunday.
        List<FitnessPoint> week = DataParsing.TranslateDataToPoint(data, WEEK, new DateTime(2024, 3, 7));
        Assert.Equal(7, week.Count);
        Assert.Equal(X(new DateTime(2024, 3, 3)), week[0].step_point.X);
        Assert.Equal(new[] { 0.0, 0, 1500, 0, 0, 0, 0 }, Steps(week));

        // February 2024 has 29 days.
        List<FitnessPoint> month = DataParsing.TranslateDataToPoint(data, MONTH, new DateTime(2024, 2, 10));
        Assert.Equal(29, month.Count);
        Assert.Equal(X(new DateTime(2024, 2, 1)), month[0].step_point.X);
        // Slots are zero-based, so Feb 28 is slot 27.
        Assert.Equal(300, month[27].step_point.Y);

        List<FitnessPoint> year = DataParsing.TranslateDataToPoint(data, YEAR, new DateTime(2024, 6, 1));
        Assert.Equal(12, year.Count);
        Assert.Equal(new[] { 0.0, 300, 1700, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, Steps(year));
    }

    [Fact]
    public void SkipsRecordsThatFailTheTypeCheck()
    {
        DateTime time = new DateTime(2024, 3, 5);
        // Only the record with the default type and kind bytes passes; a change to either byte
        // drops the record.
        List<FitnessData> data = Read(Record(time, 1, type: 0x24), Record(time, 2), Record(time, 3, kind: 0x0B));

        Assert.Equal(new[] { 2u }, data.Select(d => d.step));
    }

    [Fact]
    public void AWeekRunsFromSundayMidnightToTheNextSunday()
    {
        List<FitnessData> data = Read(
            Record(new DateTime(2024, 3, 9, 23, 59, 59), 1),   // Saturday
            Record(new DateTime(2024, 3, 10, 0, 0, 0), 2),     // Sunday
            Record(new DateTime(2024, 3, 16, 23, 59, 59), 4),  // Saturday
            Record(new DateTime(2024, 3, 17, 0, 0, 0), 8));    // next Sunday

        // Sunday 00:00 opens slot 0 and Saturday 23:59:59 closes slot 6. The records on either
        // side belong to other weeks.
        Assert.Equal(new[] { 2.0, 0, 0, 0, 0, 0, 4 }, Steps(DataParsing.TranslateDataToPoint(data, WEEK, new DateTime(2024, 3, 13))));
        // Week of Mar 17 is 8, week of Mar 10 is 2+4, and week of Mar 3 is 1.
        Assert.Equal(new[] { 8.0, 6, 1 }, Steps(DataParsing.TranslateTotalDataToPoint(data, WEEK)));
    }

    [Fact]
    public void AMonthHoldsItsOwnDaysOnly()
    {
        List<FitnessData> data = Read(
            Record(new DateTime(2024, 3, 31, 23, 0, 0), 1),
            Record(new DateTime(2024, 4, 1, 0, 0, 0), 2),
            Record(new DateTime(2024, 4, 30, 12, 0, 0), 4),
            Record(new DateTime(2024, 5, 1, 0, 0, 0), 8),
            Record(new DateTime(2023, 4, 15, 0, 0, 0), 16));

        List<FitnessPoint> april = DataParsing.TranslateDataToPoint(data, MONTH, new DateTime(2024, 4, 20));
        Assert.Equal(30, april.Count);
        Assert.Equal(2, april[0].step_point.Y);
        Assert.Equal(4, april[29].step_point.Y);
        Assert.Equal(6, april.Sum(p => p.step_point.Y));
        // April 2023 stays apart from April 2024, so months are keyed by year and month.
        Assert.Equal(new[] { 8.0, 6, 1, 16 }, Steps(DataParsing.TranslateTotalDataToPoint(data, MONTH)));
    }
}
