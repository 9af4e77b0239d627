/*
 * Shows and saves the application settings kept in GalvoniaSetting.ini beside the executable. The
 * constructor creates the file when it is missing, loads every control from it with defaults for
 * unreadable values, and points the sync folder at the connected drive. Video size and image
 * quality are written as soon as their combo boxes change. Date format, video format, chart type,
 * output folder, sync folder and the sync switch are written only by the OK button. MainWindow
 * builds an instance on each device change just to run setSyncFolder, and OK passes rescan and
 * cancel requests through MainWindow's static fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms ;
using MahApps.Metro.Controls;
using Ini;
using ComboBox = System.Windows.Controls.ComboBox;

namespace FitnessWPF
{
    /// <summary>
    /// Setting.xaml 的互動邏輯
    /// </summary>
    public partial class Setting : MetroWindow
    {
        RWIniFile iniLib = new RWIniFile();
        Language language = new Language();
        /// <summary>
        /// 0 means a bar chart and 1 a line chart; the radio buttons set it and OK saves it.
        /// </summary>
        int FitnessDataChartType;
        MetroWindow parent;
        /// <summary>
        /// Set only when a different sync folder is picked on the device, and cleared once OK saves
        /// it.
        /// </summary>
        bool isNeedReScan;
        public Setting(MetroWindow window)
        {
            InitializeComponent();
            parent = window;
            isNeedReScan = false;
            if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini"))
            {
                // The file is written as UTF-16 so the Unicode profile functions keep non-ASCII
                // text.
                StreamWriter creatini = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini", false, System.Text.Encoding.Unicode);
                creatini.WriteLine(";設定檔");
                creatini.Close();
                // The stored default starts with a placeholder drive letter, which setSyncFolder
                // replaces with the device's letter.
                iniLib.IniWriteValue("GalvoniaMP3PCToolSetting", "SyncFolder", "x:\\Video", AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini");
                
            }
            FolderPathTextBox.Text = iniLib.IniReadValue("GalvoniaMP3PCToolSetting", "OutputFolder", AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini");
            // This call also sets MainWindow.isStorageRootPathSync, even with no device.
            setSyncFolder(MainWindow.storageRootPath);
            // 影像格式
            try
            {
                // An empty or non-numeric stored value throws in Convert.ToInt32 and falls back to
                // the first item.
                VideoSizeComboBox.SelectedIndex = Convert.ToInt32(iniLib.IniReadValue("GalvoniaMP3PCToolSetting", "VideoSize", AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini"));
            }
            catch (Exception) { VideoSizeComboBox.SelectedIndex = 0; }
            // 影像品質
            try
            {
                IQComboBox.SelectedIndex = Convert.ToInt32(iniLib.IniReadValue("GalvoniaMP3PCToolSetting", "ImageQuality", AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini"));
            }
            catch (Exception) { IQComboBox.SelectedIndex = 0; }
            // 日期格式
            try
            {
                DateFormatComboBox.SelectedIndex = Convert.ToInt32(iniLib.IniReadValue("GalvoniaMP3PCToolSetting", "DateFormat", AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini"));
            }
            catch (Exception) { DateFormatComboBox.SelectedIndex = 0; }
            //影像轉換格式
            try
            {
                VFComboBox.SelectedIndex = Convert.ToInt32(iniLib.IniReadValue("GalvoniaMP3PCToolSetting", "VideoFormat", AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini"));
            }
            catch (Exception) { VFComboBox.SelectedIndex = 1; }
            // 圖表格式
            try
            {
                FitnessDataChartType = Convert.ToInt32(iniLib.IniReadValue("GalvoniaMP3PCToolSetting", "FitnessDataChartType", AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini"));
            }
            catch (Exception)
            {
                FitnessDataChartType = 0;
            }
            // Any stored value other than 0 checks the line chart.
            if (FitnessDataChartType == 0)
            {
                BarRadioButton.IsChecked = true;
            }
            else
            {
                LineRadioButton.IsChecked = true;
            }
            // Sync counts as on only when the stored value is exactly "1".
            if (iniLib.IniReadValue("GalvoniaMP3PCToolSetting", "OpenSync", AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini") == "1")
            {
                syncCheckBox.IsChecked = true;
            }
            else
            {
                syncCheckBox.IsChecked = false;
            }
            //language
            this.Title = language.str_setting;
            convertLabel.Content = language.str_Converter;
            fitnessDataLabel.Content = language.str_fitnessData;
            videoSizeLabel.Content = language.str_videoSize;
            imageQualityLabel.Content = language.str_imageQuality;
            outputfolderLabel.Content = language.str_outputFolder;
            displayLabel.Content = language.str_display;
            chartStyleLabel.Content = language.str_chartStyle;
            syncFolderLabel.Content = language.str_syncfolder;
            IQComboBoxItem1.Content = language.str_high;
            IQComboBoxItem2.Content = language.str_medium;
            IQComboBoxItem3.Content = language.str_low;
            DateFormatComboBoxItem1.Content = language.str_daily;
            DateFormatComboBoxItem2.Content = language.str_weekly;
            DateFormatComboBoxItem3.Content = language.str_monthly;
            DateFormatComboBoxItem4.Content = language.str_yearly;
            BarRadioButton.Content = language.str_bar;
            LineRadioButton.Content = language.str_line;
            // button text
            resetTextBlock.Text = language.str_reset;
            videoGroupBox.Header = language.str_video;
            displayGroupBox.Header = language.str_display;

            // 影片格式
            videoFormatLabel.Content = language.str_videoformat;

            // 同步
            syncCheckBox.Content = language.str_syncfile;

            //need reset
            warningofchange_label.Visibility = Visibility.Hidden;

            // auto set to center
            Left = parent.Left + (parent.Width - Width) / 2;
            // The dialog is centred on its parent. Example: a parent at Left 100 and 800 wide with
            // a 400-wide dialog gives Left 300.
            Top = parent.Top + (parent.Height - Height) / 2;
        }

        void Show_WarningSettingText()
        {
            this.warningofchange_label.Content = language.warning_setting;
            this.warningofchange_label.Visibility = Visibility.Visible;
        }

        private void MetroWindow_Loaded_1(object sender, RoutedEventArgs e)
        {
            
        }

        private void BrowseButton_Click(object sender, RoutedEventArgs e)
        {
            
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.SelectedPath = iniLib.IniReadValue("GalvoniaMP3PCToolSetting", "OutputFolder", AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini");
            if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FolderPathTextBox.Text = folderDialog.SelectedPath;
            }
            // The restart warning shows even when the dialog was cancelled.
            Show_WarningSettingText();
        }

        private void ComboBox_Select_Changed(object sender, SelectionChangedEventArgs e)
        {
            // Index -1, a cleared selection, is not written.
            if (((ComboBox) sender).SelectedIndex != -1)
            {
                if (sender == VideoSizeComboBox)
                {
                    // Written at once, unlike the settings saved by OK, and MainWindow reads it at
                    // the next conversion.
                    iniLib.IniWriteValue("GalvoniaMP3PCToolSetting", "VideoSize", VideoSizeComboBox.SelectedIndex.ToString(), AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini");
                }
                else if (sender == IQComboBox)
                {
                    iniLib.IniWriteValue("GalvoniaMP3PCToolSetting", "ImageQuality", IQComboBox.SelectedIndex.ToString(), AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini");
                }
            }
        }

        private void RadioButton_Check(object sender, RoutedEventArgs e)
        {
            if (sender == BarRadioButton)
            {
                // The choice is only kept in the field until OK saves it.
                FitnessDataChartType = 0;
            }
            else if (sender == LineRadioButton)
            {
                FitnessDataChartType = 1;
            }
        }

        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini"))
            {
                // The file is made anew as UTF-16, as the constructor makes it, with the stored sync
                // folder, which OK writes back only after a new pick.
                string syncFolder = iniLib.IniReadValue("GalvoniaMP3PCToolSetting", "SyncFolder", AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini");
                File.Delete(AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini");
                StreamWriter creatini = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini", false, System.Text.Encoding.Unicode);
                creatini.WriteLine(";設定檔");
                creatini.Close();
                iniLib.IniWriteValue("GalvoniaMP3PCToolSetting", "SyncFolder", syncFolder, AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini");
            }
            // The controls go back to their defaults; the output folder box is emptied, so OK
            // would save an empty folder.
            BarRadioButton.IsChecked = true;
            DateFormatComboBox.SelectedIndex = 0;
            IQComboBox.SelectedIndex = 0;
            VideoSizeComboBox.SelectedIndex = 0;
            FolderPathTextBox.Text = "";
        }

        private void SettingOKButton_Click(object sender, RoutedEventArgs e)
        {
            if (isNeedReScan)
            {
                // Saving a new folder asks MainWindow to rescan and stops the running copy round,
                // so files are compared against the new folder.
                iniLib.IniWriteValue("GalvoniaMP3PCToolSetting", "SyncFolder", SyncFolderTextBox.Text, AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini");
                MainWindow.isNeedRescanSync = true;
                MainWindow.cancelCopy = true;
                isNeedReScan = false;
                
            }
            if (syncCheckBox.IsChecked == true)
            {
                iniLib.IniWriteValue("GalvoniaMP3PCToolSetting", "OpenSync", "1", AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini");
            }
            else
            {
                // Turning sync off drops the files already copied from the total and cancels the
                // rest of the round between files.
                MainWindow.syncNumAll -= MainWindow.syncNumFinish;
                MainWindow.cancelCopy = true;
                iniLib.IniWriteValue("GalvoniaMP3PCToolSetting", "OpenSync", "0", AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini");
            }
            iniLib.IniWriteValue("GalvoniaMP3PCToolSetting", "DateFormat", DateFormatComboBox.SelectedIndex.ToString(), AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini");
            
            iniLib.IniWriteValue("GalvoniaMP3PCToolSetting", "VideoFormat", VFComboBox.SelectedIndex.ToString(), AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini");
           
            iniLib.IniWriteValue("GalvoniaMP3PCToolSetting", "FitnessDataChartType", FitnessDataChartType.ToString(), AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini");
            // The output folder is saved from the text box, which is empty after Reset.
            iniLib.IniWriteValue("GalvoniaMP3PCToolSetting", "OutputFolder", FolderPathTextBox.Text, AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini");
            this.Close();
        }

        private void syncCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // While sync is on, the sync folder cannot be edited.
            devBrowseButton.IsEnabled = false;
            SyncFolderTextBox.IsEnabled = false;
        }

        private void syncCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            devBrowseButton.IsEnabled = true;
            SyncFolderTextBox.IsEnabled = true;
        }

        private void devBrowseButton_Click(object sender, RoutedEventArgs e)
        {
            // Picking a folder needs a connected device.
            if (MainWindow.storageRootPath != "" && MainWindow.storageRootPath != null)
            {
                FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                folderDialog.SelectedPath = MainWindow.storageRootPath;
                if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The first two characters, such as "E:", must match, so only a folder on the
                    // device's drive is accepted.
                    if (folderDialog.SelectedPath.Substring(0, 2) == MainWindow.storageRootPath.Substring(0, 2) )
                    {
                        // Picking the same folder again does not trigger a rescan.
                        if (SyncFolderTextBox.Text != folderDialog.SelectedPath)
                        {
                            SyncFolderTextBox.Text = folderDialog.SelectedPath;
                            isNeedReScan = true;
                        }
                    }
                    else
                    {
                        System.Windows.MessageBox.Show(language.warning_selectdevfolder, "", System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
            }
            else
            {
                System.Windows.MessageBox.Show(language.warning_connectdevice, "", System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        public void setSyncFolder(string rootPath)
        {
            if (rootPath != "" && rootPath != null)
            {
                SyncFolderTextBox.Text = iniLib.IniReadValue("GalvoniaMP3PCToolSetting", "SyncFolder", AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini");
                // Swaps the stored folder's first character for the device's drive letter.
                // Example: "x:\Video" with root "E:\" becomes "E:\Video". The stored value must be
                // at least one character long, because Remove(0, 1) throws on an empty string.
                SyncFolderTextBox.Text = SyncFolderTextBox.Text.Remove(0, 1);
                SyncFolderTextBox.Text = SyncFolderTextBox.Text.Insert(0, rootPath.Substring(0, 1));
                // The rewritten path is stored at once, so Synchronize reads the folder on the
                // current drive.
                iniLib.IniWriteValue("GalvoniaMP3PCToolSetting", "SyncFolder", SyncFolderTextBox.Text, AppDomain.CurrentDomain.BaseDirectory + "GalvoniaSetting.ini");
            }
            else
            {
                SyncFolderTextBox.Text = "";
            }
            // Set with or without a device, so MainWindow's scan can go ahead once this has run.
            MainWindow.isStorageRootPathSync = true;
        }
    }
}
