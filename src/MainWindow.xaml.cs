/*
 * Runs the main window, with three jobs: a fitness tab that charts records read from the MP710
 * device, a converter tab that queues and converts videos, and background copying of converted
 * files to the device. A three-second DispatcherTimer calls CheckDevice, which finds the device
 * drive through WMI, reloads fitness data when the drive changes and then calls Synchronize.
 * Conversion and copying each run on a Task guarded by the converting and copying flags, and every
 * UI change they make goes back through Dispatcher.Invoke. Settings are read from
 * GalvoniaSetting.ini. The static sync fields are shared with the Setting window, which posts
 * rescan and cancel requests and marks the sync folder as ready.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Security.AccessControl;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Linq;
using System.Threading.Tasks;
using MahApps.Metro.Controls;
using AMVReader;
using Ini;
using Win32_Calls;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;

using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Axes;
using System.Management;

using System.Collections.Generic;


namespace FitnessWPF
{
    /// <summary>
    /// The main screen: the device's fitness records on one page, video conversion on the other,
    /// and the copying of converted videos to the device.
    /// </summary>
    public partial class MainWindow : MetroWindow
    {
        /// <summary>
        /// Holds either a full path or a bare file name; FileNameSorter compares only the name
        /// part, so device paths and output titles can be matched against each other.
        /// </summary>
        public class VideoFileInfo
        {
            public string fileName;
        }

        /// <summary>
        /// One per row in the video list, kept in the row's Tag.
        /// </summary>
        public class QueueItem
        {
            public string path;
            // 0 in queue, 1 converting, 2 converted.
            public int state;
            // The order in which the item was added, from 0.
            public int itemIndex;
            // The item's cut, in seconds.
            public bool enableCut;
            /// <summary>
            /// Both times come from the trim text boxes and default to 0 until a row's values are
            /// edited.
            /// </summary>
            public uint startTime;
            public uint endTime;
        }

        /// <summary>
        /// The device's root, such as "E:\", or "" with no device; null before the first check.
        /// </summary>
        public static string storageRootPath;
        /// <summary>
        /// Set on a device change, after each converted file and by Setting's OK button;
        /// Synchronize clears it when it starts a scan.
        /// </summary>
        public static bool isNeedRescanSync;
        /// <summary>
        /// CopyToDevice checks this flag before each file, so a cancel takes effect between files,
        /// not during one.
        /// </summary>
        public static bool cancelCopy;
        /// <summary>
        /// Setting.setSyncFolder sets this flag, and Synchronize does nothing until it is true.
        /// </summary>
        public static bool isStorageRootPathSync;
        /// <summary>
        /// syncNumAll and syncNumFinish feed the "done / all" text of syncLabel while copying runs.
        /// </summary>
        public static int syncNumAll;
        public static int syncNumFinish;

        /// <summary>
        /// These are the values of QueueItem.state.
        /// </summary>
        internal const int IN_QUEUE = 0;
        internal const int CONVERTING = 1;
        internal const int CONVERTED = 2;

        const string iniSection = "GalvoniaMP3PCToolSetting";
        static readonly string iniPath = AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini";
        // Setting's VideoSizeComboBox and VFComboBox items, by index.
        static readonly int[,] videoSizes = { { 128, 128 }, { 160, 128 }, { 128, 96 } };
        /// <summary>
        /// Indexed by the VideoFormat setting, which ReadSetting keeps at 0 or 1.
        /// </summary>
        static readonly string[] videoExtensions = { ".amv", ".mtv" };

        Language language = new Language();
        RWIniFile iniLib = new RWIniFile();
        /// <summary>
        /// A DispatcherTimer, so CheckDevice always runs on the UI thread.
        /// </summary>
        DispatcherTimer deviceTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(3) };

        List<DataParsing.FitnessData> fitnessData = new List<DataParsing.FitnessData>();
        /// <summary>
        /// Indexes the chart period, from 0 to 3, and is read once in the constructor.
        /// </summary>
        int dateType;
        /// <summary>
        /// Any stored value other than 0 selects chart type 1, matching Setting, which checks Bar
        /// only for 0; negative or unreadable values give 0.
        /// </summary>
        int chartType;
        DateTime shownDate;
        // 0 steps, 1 distance, 2 calories, 3 sport time.
        int shownMeasure;
        FitnessDataLabel[] dataLabels;
        AvgDataLabel[] avgLabels;
        string[] measureNames;

        /// <summary>
        /// Grows by one for each added row and is never reused, so removing a row leaves a gap in
        /// the indices.
        /// </summary>
        int nextItemIndex;
        /// <summary>
        /// The row whose cut the trim controls edit; it is null while SelectRow loads the controls
        /// and after that row is removed.
        /// </summary>
        QueueItem currentItem;
        /// <summary>
        /// The item shown in the preview; conversion and removal of that row are refused while it
        /// is set.
        /// </summary>
        QueueItem playingItem;
        /// <summary>
        /// Set on the UI thread before the task starts and cleared by the task's finally block, so
        /// a second Convert click is ignored while a run is active.
        /// </summary>
        bool converting;
        bool stopConvert;
        bool copying;

        public MainWindow(MetroWindow parent)
        {
            InitializeComponent();
            // Setting writes these; a change takes effect on restart.
            dateType = ReadSetting("DateFormat", 0, 4);
            chartType = ReadSetting("FitnessDataChartType", 0, int.MaxValue) == 0 ? 0 : 1;

            fitnessTab.Header = language.str_fitnessData;
            converterTab.Header = language.str_Converter;
            settingButton.Content = language.str_setting;
            aboutButton.Content = language.str_about;
            helpButton.Content = language.str_help;
            addButton.Content = language.str_addvideo;
            convertButton.Content = language.str_Converter;
            stopButton.Content = language.str_stop;
            sortButton.Content = language.str_sort;
            trimCheckBox.Content = language.str_trim;
            stimeLabel.Content = language.str_stime;
            etimeLabel.Content = language.str_etime;

            dataLabels = new[] { stepDataLabel, distanceDataLabel, caloriesDataLabel, sportTimeDataLabel };
            avgLabels = new[] { stepAvgLabel, distanceAvgLabel, caloriesAvgLabel, sportTimeAvgLabel };
            measureNames = new[] { language.str_step, language.str_distance, language.str_calories, language.str_sporttime };
            string[] measureUnits = { language.str_stepunit, language.str_distanceunit, language.str_caloriesunit, language.str_sporttimeunit };
            for (int i = 0; i < 4; i++)
            {
                // The handler needs its own copy because the for loop shares one i; without it,
                // every label would set shownMeasure to 4 once the loop ends.
                int measure = i;
                dataLabels[i].NameLabel.Content = measureNames[i];
                dataLabels[i].UnitLabel.Content = measureUnits[i];
                dataLabels[i].MouseLeftButtonUp += (s, e) => { shownMeasure = measure; ShowPeriod(shownDate); };
                avgLabels[i].NameLabel.Content = language.str_average + measureNames[i];
                avgLabels[i].UnitLabel.Content = measureUnits[i];
            }
            // Shows a count of 0 until rows are added.
            UpdateTotal();
            deviceTimer.Tick += (s, e) => CheckDevice();
        }

        /// <summary>
        /// Reads a number from the settings file; a missing, unreadable or out-of-range value gives
        /// the fallback, as in Setting.
        /// </summary>
        int ReadSetting(string key, int fallback, int count)
        {
            try
            {
                // An empty or non-numeric value makes Convert.ToInt32 throw and gives the
                // fallback. Example: a stored "7" with count 3 also gives the fallback.
                int value = Convert.ToInt32(iniLib.IniReadValue(iniSection, key, iniPath));
                return value >= 0 && value < count ? value : fallback;
            }
            catch (Exception)
            {
                return fallback;
            }
        }

        void Warn(string text)
        {
            MessageBox.Show(text, "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        static string FormatTime(double seconds)
        {
            TimeSpan time = TimeSpan.FromSeconds(seconds);
            // Hours are not wrapped at a day. Example: 3725 seconds gives "1:02:05", and 90000
            // gives "25:00:00".
            return string.Format("{0}:{1:D2}:{2:D2}", (int)time.TotalHours, time.Minutes, time.Seconds);
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The check runs once before the timer starts, so the window reflects the device
            // without waiting three seconds.
            CheckDevice();
            deviceTimer.Start();
        }

        private void MetroWindow_Closed(object sender, EventArgs e)
        {
            deviceTimer.Stop();
            // The mutex is released only when a handle was stored in it.
            if (Win32Calls.Mutex != IntPtr.Zero)
            {
                Win32Calls.ReleaseMutex(Win32Calls.Mutex);
            }
            Application.Current.Shutdown();
        }

        private void SettingButton_Click(object sender, RoutedEventArgs e)
        {
            new Setting(this).ShowDialog();
        }

        private void AboutButton_Click(object sender, RoutedEventArgs e)
        {
            new AboutWindow(this).ShowDialog();
        }

        private void HelpButton_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show(language.str_helpGuildStep1 + "\n" + language.str_helpGuildStep2 + "\n" + language.str_helpGuildStep3, language.str_helpGuildTitle);
        }

        /////////////////////////////////////////////////////////////
        /// The device
        /////////////////////////////////////////////////////////////

        /// <summary>
        /// The root of the logical disk on the MP710's disk drive, such as "E:\", or "".
        /// </summary>
        static string FindDeviceRoot()
        {
            try
            {
                // The search stops at the first logical disk of the first drive whose model
                // contains MP710, and its Name, such as "E:", gets a trailing backslash.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive WHERE Model LIKE '%MP710%'"))
                {
                    foreach (ManagementObject disk in searcher.Get())
                        foreach (ManagementObject partition in disk.GetRelated("Win32_DiskPartition"))
                            foreach (ManagementObject logicalDisk in partition.GetRelated("Win32_LogicalDisk"))
                                return logicalDisk["Name"] + "\\";
                }
            }
            catch (ManagementException) { }
            return "";
        }

        /// <summary>
        /// Runs when the window opens and on each tick of the device timer.
        /// </summary>
        void CheckDevice()
        {
            string root = FindDeviceRoot();
            // FindDeviceRoot never returns null, so the first check always counts as a change.
            // Unplugging gives "", which clears the data and shows the connect warning.
            if (root != storageRootPath)
            {
                storageRootPath = root;
                // Setting's constructor points the sync folder at the new drive through
                // setSyncFolder; the window is never shown.
                new Setting(this).Close();
                isNeedRescanSync = true;
                LoadFitnessData();
            }
            // Runs on every tick, but Synchronize returns early unless a rescan is pending.
            Synchronize();
            // The count is shown only while a copy round runs.
            syncLabel.Content = copying ? syncNumFinish + " / " + syncNumAll : "";
        }

        /////////////////////////////////////////////////////////////
        /// Fitness data
        /////////////////////////////////////////////////////////////

        void LoadFitnessData()
        {
            // Old records, rows and chart series are cleared first, so a removed device leaves
            // nothing on screen.
            fitnessData.Clear();
            fitnessListPanel.Children.Clear();
            chart.ClearSeries();
            // storageRootPath already ends with a backslash, so "E:\" becomes "E:\Fitness".
            string folder = storageRootPath + "Fitness";
            // With no device the folder would be a relative "Fitness", so the empty root is
            // checked first.
            if (storageRootPath != "" && Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder))
                {
                    try
                    {
                        DataParsing.parsing(file, ref fitnessData);
                    }
                    // A record with an impossible date ends the read of its file.
                    catch (ArgumentOutOfRangeException) { }
                }
                // The records are sorted after every file has been read, so the order of files on
                // the device does not matter.
                DataParsing.SortDataList(ref fitnessData);
            }
            // The same label says either "connect a device" or "no data", and it is visible only
            // when nothing was read.
            fitnessWarningLabel.Content = storageRootPath == "" ? language.warning_connectdevice : language.warning_nodata;
            fitnessWarningLabel.Visibility = fitnessData.Count == 0 ? Visibility.Visible : Visibility.Hidden;
            if (fitnessData.Count == 0)
                return;

            // One row for each period, newest first.
            List<DataParsing.FitnessPoint> periods = DataParsing.TranslateTotalDataToPoint(fitnessData, dateType);
            foreach (DataParsing.FitnessPoint point in periods)
            {
                // X holds an OxyPlot date value, which is turned back into a DateTime for the
                // label and the click handler.
                DateTime date = DateTimeAxis.ToDateTime(point.step_point.X);
                FitnessListItem item = new FitnessListItem();
                // Yearly periods show the year, monthly ones show year and month, and daily and
                // weekly ones show the short date of the period's point.
                item.TimeLabel.Content = dateType == DataParsing.YEARLY_TYPE ? date.ToString("yyyy") : dateType == DataParsing.MONTHLY_TYPE ? date.ToString("yyyy/MM") : date.ToShortDateString();
                item.DurationLabel.Content = FormatTime(point.sport_time_point.Y);
                item.DistanceLabel.Content = point.distance_point.Y.ToString("0.00");
                item.StepLabel.Content = point.step_point.Y;
                item.CaloriesLabel.Content = point.calories_point.Y;
                item.distance_unit.Text = language.str_distanceunit;
                item.step_unit.Text = language.str_stepunit;
                item.calories_unit.Text = language.str_caloriesunit;
                // Each row captures its own date, so clicking a row charts that period.
                item.MouseLeftButtonUp += (s, e) => ShowPeriod(date);
                fitnessListPanel.Children.Add(item);
            }
            // The first period, the newest, is shown after a load.
            ShowPeriod(DateTimeAxis.ToDateTime(periods[0].step_point.X));
        }

        static System.Windows.Point MeasurePoint(DataParsing.FitnessPoint point, int measure)
        {
            switch (measure)
            {
                case 0: return point.step_point;
                case 1: return point.distance_point;
                case 2: return point.calories_point;
                default: return point.sport_time_point;
            }
        }

        string FormatMeasure(int measure, double value)
        {
            switch (measure)
            {
                case 1: return value.ToString("0.00");
                case 3: return FormatTime(value);
                default: return value.ToString("0");
            }
        }

        /// <summary>
        /// Charts the chosen measure of the period that holds date, and shows the period's totals
        /// and averages.
        /// </summary>
        void ShowPeriod(DateTime date)
        {
            if (fitnessData.Count == 0)
                return;
            // Remembered so that clicking a measure label redraws the same period.
            shownDate = date;
            List<DataParsing.FitnessPoint> points = DataParsing.TranslateDataToPoint(fitnessData, dateType, date);
            chart.ClearSeries();
            // A week's points and labels start on its Sunday.
            chart.SetUpModel(dateType, chartType, dateType == DataParsing.WEEKLY_TYPE ? date.AddDays(-(int)date.DayOfWeek) : date);
            for (int i = 0; i < 4; i++)
            {
                // The totals and averages of all four measures are refreshed, but only the shown
                // measure's points are plotted.
                double total = 0;
                foreach (DataParsing.FitnessPoint point in points)
                {
                    System.Windows.Point value = MeasurePoint(point, i);
                    total += value.Y;
                    if (i == shownMeasure)
                        chart.AddPoint(value.X, value.Y, dateType);
                }
                dataLabels[i].DataLabel.Content = FormatMeasure(i, total);
                // The average divides the period's total by its number of points.
                avgLabels[i].DataLabel.Content = FormatMeasure(i, total / points.Count);
            }
            // The chart's second axis is titled with the shown measure's name.
            chart.PlotModel.Axes[1].Title = measureNames[shownMeasure];
            chart.ShowFormat(chartType, dateType, date);
        }

        /////////////////////////////////////////////////////////////
        /// Video conversion
        /////////////////////////////////////////////////////////////

        nint WindowHandle
        {
            get { return new WindowInteropHelper(this).Handle; }
        }

        List<VideoListItem> Rows()
        {
            // Every child of the panel is cast to VideoListItem, so only such rows may be added to
            // it.
            return videoListPanel.Children.Cast<VideoListItem>().ToList();
        }

        void UpdateTotal()
        {
            // Only ticked rows count.
            totalLabel.Content = language.str_total + Rows().Count(row => row.checkBox.IsChecked == true) + language.str_fileselected;
        }

        void ShowState(VideoListItem row, string status, bool busy)
        {
            row.statusLabel.Content = status;
            // A busy row shows a moving progress bar, since the conversion reports no percentage.
            row.progressbar.IsIndeterminate = busy;
        }

        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog { Multiselect = true };
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            foreach (string file in dialog.FileNames)
            {
                if (!File.Exists(file))
                {
                    Warn(file + language.warning_filenotexist);
                    continue;
                }
                VideoListItem row = new VideoListItem();
                // itemIndex records the order of adding, which ConvertQueueSorter2 later uses as
                // the conversion order.
                row.Tag = new QueueItem { path = file, state = IN_QUEUE, itemIndex = nextItemIndex++ };
                row.NameTextbox.Text = Path.GetFileName(file);
                ShowState(row, language.str_inqueue, false);
                // Example: 5,242,880 bytes divided by 1048576 gives "5.00 MB".
                row.SizeLabel.Content = (new FileInfo(file).Length / 1048576.0).ToString("0.00") + " MB";
                // The transform is opened only to read the length and is released right away,
                // leaving the converter free for preview or conversion.
                Converter.CreateTransform(WindowHandle, file);
                row.LengthLabel.Content = FormatTime(Converter.GetMovieTime());
                Converter.Release();
                // The box is ticked before the handlers are attached, so adding rows does not
                // trigger UpdateTotal once per row; it runs once after the loop.
                row.checkBox.IsChecked = true;
                row.checkBox.Checked += (s, a) => UpdateTotal();
                row.checkBox.Unchecked += (s, a) => UpdateTotal();
                row.closeButton.Click += (s, a) => RemoveRow(row);
                row.MouseLeftButtonUp += (s, a) => SelectRow(row);
                videoListPanel.Children.Add(row);
            }
            UpdateTotal();
        }

        void RemoveRow(VideoListItem row)
        {
            QueueItem item = (QueueItem)row.Tag;
            // A row that is converting cannot be removed, and the click is ignored without a
            // message.
            if (item.state == CONVERTING)
                return;
            if (item == playingItem)
            {
                Warn(language.warning_removeafterstop);
                return;
            }
            // Clearing currentItem stops the trim handlers from writing into a removed item.
            if (item == currentItem)
                currentItem = null;
            videoListPanel.Children.Remove(row);
            UpdateTotal();
        }

        /// <summary>
        /// Makes the row the current one: the trim controls show and set its cut.
        /// </summary>
        void SelectRow(VideoListItem row)
        {
            QueueItem item = (QueueItem)row.Tag;
            // The controls' handlers write to the current item, so it is set only once they show
            // this item's values.
            currentItem = null;
            trimCheckBox.IsChecked = item.enableCut;
            startTimeTextBox.Text = item.startTime.ToString();
            endTimeTextBox.Text = item.endTime.ToString();
            currentItem = item;
        }

        private void TrimCheckBox_Changed(object sender, RoutedEventArgs e)
        {
            if (currentItem != null)
                currentItem.enableCut = trimCheckBox.IsChecked == true;
        }

        private void TrimTime_Changed(object sender, TextChangedEventArgs e)
        {
            if (currentItem == null)
                return;
            // A failed parse sets the field to 0, so an empty or invalid box stores 0.
            uint.TryParse(startTimeTextBox.Text, out currentItem.startTime);
            uint.TryParse(endTimeTextBox.Text, out currentItem.endTime);
        }

        private void PlayButton_Click(object sender, RoutedEventArgs e)
        {
            // Preview starts only for a selected row, with no other preview playing and no
            // conversion running, since both share the converter.
            if (currentItem == null || playingItem != null || converting)
                return;
            Converter.CreateTransform(previewPanel.Handle, currentItem.path);
            Converter.Play(previewPanel.Handle);
            playingItem = currentItem;
        }

        private void StopPlayButton_Click(object sender, RoutedEventArgs e)
        {
            if (playingItem == null)
                return;
            // Stop is signalled before Release, and playingItem is cleared so conversion and
            // removal are allowed again.
            Converter.SetStop(true);
            Converter.Release();
            playingItem = null;
        }

        private void FullScreenButton_Click(object sender, RoutedEventArgs e)
        {
            if (playingItem != null)
                Converter.FullScreen();
        }

        private void SortButton_Click(object sender, RoutedEventArgs e)
        {
            List<VideoListItem> rows = Rows();
            // ConvertQueueSorter puts rows in the queue first and sorts rows of equal state by
            // file name, descending.
            ConvertQueueSorter sorter = new ConvertQueueSorter();
            rows.Sort((x, y) => sorter.Compare((QueueItem)x.Tag, (QueueItem)y.Tag));
            // The panel is rebuilt in the sorted order because it holds the rows themselves.
            videoListPanel.Children.Clear();
            foreach (VideoListItem row in rows)
                videoListPanel.Children.Add(row);
        }

        private void StopButton_Click(object sender, RoutedEventArgs e)
        {
            if (!converting)
                return;
            stopConvert = true;
            // SetStop ends the running transform, and stopConvert makes ConvertQueue leave its
            // loop instead of moving to the next row.
            Converter.SetStop(true);
        }

        private void ConvertButton_Click(object sender, RoutedEventArgs e)
        {
            if (converting)
                return;
            string outputFolder = iniLib.IniReadValue(iniSection, "OutputFolder", iniPath);
            // The output folder must be set in Setting and must exist before anything is queued.
            if (outputFolder == "" || !Directory.Exists(outputFolder))
            {
                Warn(language.warning_nofolder);
                return;
            }
            if (playingItem != null)
            {
                Warn(language.warning_convertafterstop);
                return;
            }
            // Only ticked rows that are still in the queue are taken, so converted rows are not
            // redone.
            List<VideoListItem> queue = Rows().Where(row => row.checkBox.IsChecked == true && ((QueueItem)row.Tag).state == IN_QUEUE).ToList();
            if (queue.Count == 0)
            {
                Warn(language.warning_novideoinqueue);
                return;
            }
            ConvertQueueSorter2 sorter = new ConvertQueueSorter2();
            // Conversion follows the order in which rows were added, whatever order the panel
            // shows.
            queue.Sort((x, y) => sorter.Compare((QueueItem)x.Tag, (QueueItem)y.Tag));
            // ReadSetting keeps size and quality within 0 to 2 and format within 0 to 1, so the
            // array lookups below stay in range.
            int size = ReadSetting("VideoSize", 0, 3);
            int quality = ReadSetting("ImageQuality", 0, 3);
            int format = ReadSetting("VideoFormat", 1, 2);
            // The handle is read on the UI thread and passed in, so the worker does not touch the
            // window for it.
            nint handle = WindowHandle;
            // The flags are set before the task starts, so a click during the run sees converting
            // already true.
            converting = true;
            stopConvert = false;
            Task.Run(() => ConvertQueue(queue, handle, outputFolder, videoSizes[size, 0], videoSizes[size, 1], quality, format));
        }

        /// <summary>
        /// Converts the rows one at a time, off the UI thread.
        /// </summary>
        void ConvertQueue(List<VideoListItem> queue, nint handle, string outputFolder, int width, int height, int quality, int format)
        {
            try
            {
                foreach (VideoListItem row in queue)
                {
                    QueueItem item = (QueueItem)row.Tag;
                    // Example: "C:\v\clip.mp4" with format 0 gives "clip.amv" in the output
                    // folder.
                    string output = Path.Combine(outputFolder, Path.GetFileNameWithoutExtension(item.path) + videoExtensions[format]);
                    // A row removed or unticked since the start is left out; an existing output
                    // is overwritten only when the user says yes.
                    bool go = Dispatcher.Invoke(() => videoListPanel.Children.Contains(row) && row.checkBox.IsChecked == true
                        && (!File.Exists(output) || MessageBox.Show(Path.GetFileName(output) + language.warning_fileexist, "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes));
                    // The stop flag is checked after the prompt, so a stop pressed while the
                    // question is open still ends the run.
                    if (stopConvert)
                        break;
                    if (!go)
                        continue;
                    // The state changes before the UI shows it, so RemoveRow already refuses this
                    // row.
                    item.state = CONVERTING;
                    Dispatcher.Invoke(() => ShowState(row, language.str_converting, true));

                    Converter converter = new Converter(handle);
                    MovieInfo mi = new MovieInfo();
                    converter.StuffTransforminfo(item.path, width, height, item.enableCut, item.startTime, item.endTime, outputFolder, quality, format, ref mi);
                    // The stop flag that a stop or preview may have left set is cleared before
                    // this transform starts.
                    Converter.SetStop(false);
                    Converter.CreateTransform(handle, item.path);
                    Converter.TranslateMovideInfo(mi);
                    // Transform blocks this worker until the file is done or stopped, and Release
                    // follows whatever the outcome.
                    bool done = Converter.Transform();
                    Converter.Release();

                    // A stopped or failed row goes back into the queue so a later run can take it
                    // again.
                    if (stopConvert || !done)
                    {
                        item.state = IN_QUEUE;
                        Dispatcher.Invoke(() => ShowState(row, language.str_inqueue, false));
                        if (stopConvert)
                            break;
                        continue;
                    }
                    item.state = CONVERTED;
                    // The length and frame size shown afterwards are read from the written output
                    // file.
                    AMVHeaderReader.amvheader header = new AMVHeaderReader(output).GetDuration();
                    // Lets the next device tick copy the new file.
                    isNeedRescanSync = true;
                    Dispatcher.Invoke(() =>
                    {
                        ShowState(row, language.str_converted, false);
                        row.LengthLabel.Content = string.Format("{0}:{1:D2}:{2:D2}", header.hour, header.minute, header.second);
                        row.SizeLabel.Content = header.width + " x " + header.height;
                    });
                }
            }
            finally
            {
                // Cleared even if a step throws, so the Convert button works again.
                converting = false;
            }
        }

        /////////////////////////////////////////////////////////////
        /// Copying converted videos to the device
        /////////////////////////////////////////////////////////////

        /// <summary>
        /// While sync is on and a device is connected, a rescan finds the output files that the
        /// sync folder lacks and starts a round that copies them.
        /// </summary>
        void Synchronize()
        {
            // A scan needs no round in progress, a pending request, a connected device, a sync
            // folder already set for it, and sync switched on in the settings.
            if (copying || !isNeedRescanSync || storageRootPath == "" || !isStorageRootPathSync
                || iniLib.IniReadValue(iniSection, "OpenSync", iniPath) != "1")
                return;
            // The request is cleared before the scan, so a missing output folder or nothing to
            // copy waits for the next request.
            isNeedRescanSync = false;
            string outputFolder = iniLib.IniReadValue(iniSection, "OutputFolder", iniPath);
            string syncFolder = iniLib.IniReadValue(iniSection, "SyncFolder", iniPath);
            if (!Directory.Exists(outputFolder))
                return;

            // Only the three lists that GroupClass.Swap moves are created.
            GroupClass.NodeGroup outputFiles = new GroupClass.NodeGroup { title = new List<string>(), filePath = new List<string>(), createTime = new List<DateTime>() };
            foreach (string file in Directory.GetFiles(outputFolder))
            {
                outputFiles.title.Add(Path.GetFileName(file));
                outputFiles.filePath.Add(file);
                outputFiles.createTime.Add(File.GetCreationTime(file));
            }
            // Sorting by creation time makes the copy go oldest file first.
            new GroupClass().SortCore(ref outputFiles, 0, outputFiles.filePath.Count);

            List<VideoFileInfo> deviceFiles = new List<VideoFileInfo>();
            if (Directory.Exists(syncFolder))
            {
                foreach (string file in Directory.GetFiles(syncFolder))
                    deviceFiles.Add(new VideoFileInfo { fileName = file });
            }
            // The device list is sorted with the same comparer that BinarySearch uses below, which
            // the search requires.
            FileNameSorter sorter = new FileNameSorter();
            deviceFiles.Sort(sorter);

            List<string> toCopy = new List<string>();
            for (int i = 0; i < outputFiles.filePath.Count; i++)
            {
                // Files are matched by name only, compared with string.CompareTo, so a file with
                // the same name on the device is not copied again even if it differs.
                if (deviceFiles.BinarySearch(new VideoFileInfo { fileName = outputFiles.title[i] }, sorter) < 0)
                    toCopy.Add(outputFiles.filePath[i]);
            }
            if (toCopy.Count == 0)
                return;
            // copying is false here, so the finally block of the last round has reset the count
            // and this adds this round's total.
            syncNumAll += toCopy.Count;
            cancelCopy = false;
            copying = true;
            // The root is copied so the free-space check uses the drive that was scanned.
            string deviceRoot = storageRootPath;
            Task.Run(() => CopyToDevice(toCopy, syncFolder, deviceRoot));
        }

        /// <summary>
        /// Copies the files, oldest first, until done, cancelled or the device is full.
        /// </summary>
        void CopyToDevice(List<string> files, string syncFolder, string deviceRoot)
        {
            try
            {
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(syncFolder);
                foreach (string file in files)
                {
                    if (cancelCopy)
                        break;
                    // Free space is checked before each file, and the round ends at the first file
                    // that does not fit.
                    if (new FileInfo(file).Length > new DriveInfo(deviceRoot).AvailableFreeSpace)
                    {
                        Dispatcher.Invoke(() => Warn(language.warning_diskfreespacefull));
                        break;
                    }
                    // Any file of the same name in the sync folder is overwritten.
                    File.Copy(file, Path.Combine(syncFolder, Path.GetFileName(file)), true);
                    syncNumFinish++;
                }
            }
            finally
            {
                // The counters and flag reset however the round ends, which hides syncLabel on the
                // next tick.
                syncNumAll = 0;
                syncNumFinish = 0;
                copying = false;
            }
        }
    }

    /// <summary>
    /// Null names sort first, and other names compare by file name alone.
    /// </summary>
    public class FileNameSorter : IComparer<MainWindow.VideoFileInfo>
    {
        public int Compare(MainWindow.VideoFileInfo x, MainWindow.VideoFileInfo y)
        {
            if (x.fileName == null && y.fileName == null)
                return 0;
            else if (x.fileName == null)
                return -1;
            else if (y.fileName == null)
                return 1;
            else
            {
                return Path.GetFileName(x.fileName).CompareTo(Path.GetFileName(y.fileName));
            }
        }
    }

    /// <summary>
    /// Queued rows come first. Rows of equal state are sorted by file name in reverse, and other
    /// states sort by value, so converting comes before converted.
    /// </summary>
    public class ConvertQueueSorter : IComparer<MainWindow.QueueItem>
    {
        public int Compare(MainWindow.QueueItem x, MainWindow.QueueItem y)
        {
            if (x.state == y.state)
            {
                return Path.GetFileName(y.path).CompareTo(Path.GetFileName(x.path));
            }
            else if (x.state == MainWindow.IN_QUEUE && y.state == MainWindow.IN_QUEUE)
                return 0;
            else if (x.state == MainWindow.IN_QUEUE)
                return -1;
            else if (y.state == MainWindow.IN_QUEUE)
                return 1;
            else
            {
                return x.state.CompareTo(y.state);
            }
            
        }
    }

    /// <summary>
    /// Sorts by itemIndex ascending, with index 0 first.
    /// </summary>
    public class ConvertQueueSorter2 : IComparer<MainWindow.QueueItem>
    {
        public int Compare(MainWindow.QueueItem x, MainWindow.QueueItem y)
        {
            if (x.itemIndex == 0 && y.itemIndex == 0)
                return 0;
            else if (x.itemIndex == 0)
                return -1;
            else if (y.itemIndex == 0)
                return 1;
            else
            {
                return x.itemIndex.CompareTo(y.itemIndex);
            }

        }
    }
    
    
    
}
