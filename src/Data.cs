/*
 * Reads fixed 32-byte fitness records from a binary file, orders them newest first, and turns them
 * into chart points for OxyPlot date axes. parsing appends records to a caller-owned list, and
 * SortDataList orders that list with MyDateSorter. TranslateDataToPoint buckets records into a
 * fixed calendar grid (hours, weekdays, days of a month or months) around a chosen date.
 * TranslateTotalDataToPoint instead walks the list in order and emits one point per run of
 * neighbouring records in the same period, so its grouping depends on the list already being
 * sorted. The period type constants select the grouping in both methods.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace FitnessWPF
{
    public class DataParsing
    {
        /// <summary>
        /// With any value outside 0–3, TranslateDataToPoint returns an empty list, and
        /// TranslateTotalDataToPoint emits one point per record.
        /// </summary>
        internal const int DAYLY_TYPE = 0;
        internal const int WEEKLY_TYPE = 1;
        internal const int MONTHLY_TYPE = 2;
        internal const int YEARLY_TYPE = 3;

        /// <summary>
        /// One decoded record; after parsing, distance is in kilometres and time is the record date
        /// plus its seconds-of-day offset.
        /// </summary>
        public struct FitnessData
        {
            public uint step;
            public double distance;
            public uint calories;
            public uint sport_time;   //秒數
            public System.DateTime time;
            public uint goal_value;
            public uint goal_percent;
        };

        public struct FitnessPoint
        {
            public Point step_point;
            public Point distance_point;
            public Point calories_point;
            public Point sport_time_point;
        };

        /// <summary>
        /// Reads the file in 32-byte blocks and keeps only blocks whose marker bytes match; other
        /// blocks are skipped without error. Records are appended, so existing list entries stay in
        /// front.
        /// </summary>
        public static void parsing(string path, ref List<FitnessData> data)
        {
            using (var reader = System.IO.File.OpenRead(path))
            {
                byte[] bytes = new byte[0x20];
                while (reader.Read(bytes, 0, bytes.Length) > 0)
                {
                    FitnessData fd = new FitnessData();
                    if (bytes[0] == 0x23 && bytes[5] == 0x0A) //數據類型正確
                    {
                        // Fields are little-endian: byte 8 is least significant, so bytes 10 27 00
                        // 00 give 0x2710 = 10000 steps. A top byte of 0x80 or more passes through
                        // a negative int, but the default unchecked cast back to uint keeps the
                        // same bits.
                        fd.step = (uint)((bytes[11] << 24) + (bytes[10] << 16) + (bytes[9] << 8) + bytes[8]);
                        fd.distance = (uint)((bytes[15] << 24) + (bytes[14] << 16) + (bytes[13] << 8) + bytes[12]);
                        // The raw value is in metres, so 2500 becomes 2.5.
                        fd.distance = fd.distance / 1000.0;  //為了轉換為km
                        fd.calories = (uint)((bytes[19] << 24) + (bytes[18] << 16) + (bytes[17] << 8) + bytes[16]);
                        fd.sport_time = (uint)((bytes[23] << 24) + (bytes[22] << 16) + (bytes[21] << 8) + bytes[20]);

                        // Year is little-endian in bytes 6–7, month is byte 2, day is byte 3. An
                        // impossible date such as month 0 throws from the DateTime constructor,
                        // ending the parse with earlier records already added.
                        fd.time = new System.DateTime((bytes[7] << 8) + bytes[6], bytes[2], bytes[3]);
                        // Bytes 24–27 are seconds after midnight, so 34200 gives 09:30; values of
                        // 86400 or more roll into following days.
                        fd.time = fd.time.AddSeconds((uint)((bytes[27] << 24) + (bytes[26] << 16) + (bytes[25] << 8) + bytes[24]));

                        fd.goal_value = (uint)((bytes[31] << 24) + (bytes[30] << 16) + (bytes[29] << 8) + bytes[28]);
                        // Taken from a single byte, so it ranges 0–255.
                        fd.goal_percent = bytes[4];
                        data.Add(fd);
                    }
                }
            }
        }


        public static void SortDataList(ref List<FitnessData> data)
        {
            // MyDateSorter puts newer times first; List.Sort is not stable, so records with equal
            // times may swap places.
            data.Sort(new MyDateSorter());
        }

        /* 將資訊轉換成圖表可讀入的點，如果有type，就根據相同時間點加總 */
        public static List<FitnessPoint> TranslateDataToPoint(List<FitnessData> data, int type, System.DateTime inputDate)
        {
            List<FitnessPoint> allPoint = new List<FitnessPoint>();
            // Empty input yields no points, even for the daily type, which otherwise always
            // returns 24.
            if (data.Count < 1)
                return allPoint;

            //data是降冪的依時間，目前假設它的時間必須是同一年
            FitnessPoint singlePoint;
            if (type == DAYLY_TYPE)//一天以時間為單位
            {
                // Slots are hours 0–23 of inputDate. Records match by comparing short date strings
                // in the current culture, so time of day is ignored. Every hour gets a point,
                // including zero ones.
                FitnessData[] fd = new FitnessData[24];
                for (int i = 0; i < data.Count; i++)
                {
                    if (data[i].time.ToShortDateString() == inputDate.ToShortDateString())
                    {
                        fd[data[i].time.Hour].step += data[i].step;
                        fd[data[i].time.Hour].sport_time += data[i].sport_time;
                        fd[data[i].time.Hour].calories += data[i].calories;
                        fd[data[i].time.Hour].distance += data[i].distance;
                    }
                }

                for (int i = 0; i < 24; i++)
                {
                    System.DateTime tmp = new System.DateTime(inputDate.Year, inputDate.Month, inputDate.Day, i, 0, 0);
                    singlePoint = new FitnessPoint();
                    singlePoint.step_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(tmp), fd[i].step);
                    singlePoint.distance_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(tmp), fd[i].distance);
                    singlePoint.calories_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(tmp), fd[i].calories);
                    singlePoint.sport_time_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(tmp), fd[i].sport_time);
                    allPoint.Add(singlePoint);
                }
            }
            else if (type == WEEKLY_TYPE)//一週以星期為單位
            {
                // DayOfWeek counts Sunday as 0, so for a Wednesday (3) AddDays(-3) lands on the
                // preceding Sunday. The new DateTime then drops the time of day, giving that
                // Sunday at midnight.
                int tmpday = -(int)inputDate.DayOfWeek;
                System.DateTime tmp = inputDate.AddDays(tmpday);
                System.DateTime inputWeekDate = new System.DateTime(tmp.Year, inputDate.AddDays(tmpday).Month, inputDate.AddDays(tmpday).Day); //都會指向禮拜天
                FitnessData[] fd = new FitnessData[7];
                for (int i = 0; i < data.Count; i++)
                {
                    System.TimeSpan ts = data[i].time - inputWeekDate;
                    // Together with the next check, this keeps a half-open window from Sunday
                    // 00:00 up to, but not including, the following Sunday 00:00.
                    if (ts.Ticks >= 0)
                    {
                        if ((inputWeekDate.AddDays(7) - data[i].time).Ticks > 0)
                        {
                            // Indexing by DayOfWeek matches the output loop, where slot i is
                            // Sunday plus i days.
                            fd[(int)data[i].time.DayOfWeek].step += data[i].step;
                            fd[(int)data[i].time.DayOfWeek].sport_time += data[i].sport_time;
                            fd[(int)data[i].time.DayOfWeek].calories += data[i].calories;
                            fd[(int)data[i].time.DayOfWeek].distance += data[i].distance;
                        }
                    }
                }
                for (int i = 0; i < 7; i++)
                {
                    System.DateTime tmp1 = new System.DateTime(inputWeekDate.Year, inputWeekDate.Month, inputWeekDate.Day, 0, 0, 0);
                    tmp1 = tmp1.AddDays(i);
                    singlePoint = new FitnessPoint();
                    singlePoint.step_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(tmp1), fd[i].step);
                    singlePoint.distance_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(tmp1), fd[i].distance);
                    singlePoint.calories_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(tmp1), fd[i].calories);
                    singlePoint.sport_time_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(tmp1), fd[i].sport_time);
                    allPoint.Add(singlePoint);
                }
            }
            else if (type == MONTHLY_TYPE)//一個月以天為單位
            {
                // Slot index is day-of-month minus one; records count only when both year and
                // month equal inputDate's.
                FitnessData[] fd = new FitnessData[31];             //目前先假設1個月有31天
                int numOfDate = inputDate.Day;
                for (int i = 0; i < data.Count; i++)
                {
                    if (data[i].time.Year == inputDate.Year)
                    {
                        if (data[i].time.Month == inputDate.Month)
                        {
                            fd[data[i].time.Day - 1].step += data[i].step;
                            fd[data[i].time.Day - 1].sport_time += data[i].sport_time;
                            fd[data[i].time.Day - 1].calories += data[i].calories;
                            fd[data[i].time.Day - 1].distance += data[i].distance;
                        }
                    }
                }
                for (int i = 0; i < 31; i++)
                {
                    System.DateTime tmp = new System.DateTime(inputDate.Year, inputDate.Month, inputDate.Day);
                    // Moves back to the first of the month and forward i days. For inputDate on
                    // the 15th, i = 0 gives AddDays(-14), which is the 1st.
                    tmp = tmp.AddDays(-(numOfDate - 1) + i);
                    // Slots that spill into the next month are dropped, so a 30-day month yields
                    // 30 points and February yields 28 or 29.
                    if (tmp.Month == inputDate.Month)
                    {
                        singlePoint = new FitnessPoint();
                        singlePoint.step_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(tmp), fd[i].step);
                        singlePoint.distance_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(tmp), fd[i].distance);
                        singlePoint.calories_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(tmp), fd[i].calories);
                        singlePoint.sport_time_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(tmp), fd[i].sport_time);
                        allPoint.Add(singlePoint);
                    }
                }
            }
            else if (type == YEARLY_TYPE)//一年以月為單位
            {
                // Twelve month slots for inputDate's year, each plotted at the first day of its
                // month.
                FitnessData[] fd = new FitnessData[12];
                for (int i = 0; i < data.Count; i++)
                {
                    if (data[i].time.Year == inputDate.Year)
                    {
                        fd[data[i].time.Month - 1].step += data[i].step;
                        fd[data[i].time.Month - 1].sport_time += data[i].sport_time;
                        fd[data[i].time.Month - 1].calories += data[i].calories;
                        fd[data[i].time.Month - 1].distance += data[i].distance;
                    }
                }
                for (int i = 0; i < 12; i++)
                {
                    System.DateTime tmp = new System.DateTime(inputDate.Year, i + 1, 1);
                    singlePoint = new FitnessPoint();
                    singlePoint.step_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(tmp), fd[i].step);
                    singlePoint.distance_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(tmp), fd[i].distance);
                    singlePoint.calories_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(tmp), fd[i].calories);
                    singlePoint.sport_time_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(tmp), fd[i].sport_time);
                    allPoint.Add(singlePoint);
                }
            }
            return allPoint;
        }

        /* 
         * 將資訊轉換成圖表可讀入的點，
         * 1.如果有type，就根據相同時間點加總，
         * 2.不做任何日期調整
        */
        public static List<FitnessPoint> TranslateTotalDataToPoint(List<FitnessData> data, int type)
        {
            List<FitnessPoint> allPoint = new List<FitnessPoint>();
            if (data.Count < 1)
                return allPoint;

            //data是降冪的依時間，目前假設它的時間必須是同一年
            FitnessPoint singlePoint;
            // The first record opens the first group; its time becomes the group's X value except
            // in weekly mode. Accumulators are doubles, so summed uint values do not wrap.
            System.DateTime InputDate = data[0].time;
            double tmpStep = data[0].step;
            double tmpDistance = data[0].distance;
            double tmpCalories = data[0].calories;
            double tmpTime = data[0].sport_time;
            int tmpday;
            System.DateTime inputWeekDate;

            tmpday = -(int)InputDate.DayOfWeek;
            System.DateTime tmp = InputDate.AddDays(tmpday);
            // Sunday at midnight of the first record's week, found the same way as in
            // TranslateDataToPoint.
            inputWeekDate = new System.DateTime(tmp.Year, InputDate.AddDays(tmpday).Month, InputDate.AddDays(tmpday).Day); //都會指向禮拜天
            for (int i = 1; i < data.Count; i++)
            {
                // Each mode has its own join test; a record that joins continues the loop. A
                // record that fails its mode's test falls through to the else branch below, which
                // closes the current group.
                if (data[i].time.Year == InputDate.Year && type == YEARLY_TYPE)
                {
                    tmpStep += data[i].step;
                    tmpDistance += data[i].distance;
                    tmpCalories += data[i].calories;
                    tmpTime += data[i].sport_time;
                    continue;
                }
                if (data[i].time.Year == InputDate.Year)
                {
                    if (data[i].time.Month == InputDate.Month && type == MONTHLY_TYPE)
                    {
                        tmpStep += data[i].step;
                        tmpDistance += data[i].distance;
                        tmpCalories += data[i].calories;
                        tmpTime += data[i].sport_time;
                        continue;
                    }
                }
                if (data[i].time.Year == InputDate.Year)
                {
                    if (data[i].time.Month == InputDate.Month)
                    {
                        if (data[i].time.Day == InputDate.Day && type == DAYLY_TYPE)
                        {
                            tmpStep += data[i].step;
                            tmpDistance += data[i].distance;
                            tmpCalories += data[i].calories;
                            tmpTime += data[i].sport_time;
                            continue;
                        }
                    }
                }

                // With records newest first, later records of the same week are still at or after
                // the current Sunday. The first one before it closes the group.
                if ((data[i].time - inputWeekDate).Ticks >= 0 && type == WEEKLY_TYPE)
                {
                    tmpStep += data[i].step;
                    tmpDistance += data[i].distance;
                    tmpCalories += data[i].calories;
                    tmpTime += data[i].sport_time;
                }
                else
                {
                    if (type == WEEKLY_TYPE)
                    {
                        // Weekly groups are plotted at their Sunday, taken before inputWeekDate
                        // moves to the Sunday of record i's week.
                        InputDate = inputWeekDate;
                        tmpday = -(int)data[i].time.DayOfWeek;
                        inputWeekDate = new System.DateTime(data[i].time.AddDays(tmpday).Year, data[i].time.AddDays(tmpday).Month, data[i].time.AddDays(tmpday).Day);
                    }
                    singlePoint = new FitnessPoint();
                    singlePoint.step_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(InputDate), tmpStep);
                    singlePoint.distance_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(InputDate), tmpDistance);
                    singlePoint.calories_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(InputDate), tmpCalories);
                    singlePoint.sport_time_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(InputDate), tmpTime);
                    allPoint.Add(singlePoint);
                    // Record i opens the next group with its own values as the starting sums.
                    InputDate = data[i].time;
                    tmpStep = data[i].step;
                    tmpDistance = data[i].distance;
                    tmpCalories = data[i].calories;
                    tmpTime = data[i].sport_time;
                }
            }
            // The last open group is flushed after the loop, so any non-empty input yields at
            // least one point.
            if (type == WEEKLY_TYPE)
            {
                InputDate = inputWeekDate;
            }
            singlePoint = new FitnessPoint();
            singlePoint.step_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(InputDate), tmpStep);
            singlePoint.distance_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(InputDate), tmpDistance);
            singlePoint.calories_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(InputDate), tmpCalories);
            singlePoint.sport_time_point = new Point(OxyPlot.Axes.DateTimeAxis.ToDouble(InputDate), tmpTime);
            allPoint.Add(singlePoint);
            return allPoint;
        }
    }

    public class MyDateSorter : IComparer<DataParsing.FitnessData>
    {
        public int Compare(DataParsing.FitnessData x, DataParsing.FitnessData y)
        {
            // Arguments are swapped to reverse the usual order: if x is earlier than y, the result
            // is positive, so x sorts after y and the newest records come first.
            return y.time.CompareTo(x.time);     //類似降冪
        }
    }
}
