/*
 * Shows an About dialog with a localized title and the current version, centred over the window
 * that opened it. It has a close button and a license link.
 */
using MahApps.Metro.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace FitnessWPF
{
    /// <summary>
    /// AboutWindow.xaml 的互動邏輯
    /// </summary>
    public partial class AboutWindow : MetroWindow
    {
        MetroWindow parent; 

        public AboutWindow(MetroWindow window)
        {
            
            InitializeComponent();
            this.parent = window;
            Language language = new Language();
            this.Title = language.str_about;
            versionLabel.Content = Update.currentVersion;
           
            // Centres by offset from the parent. For example, parent Left 100 and Width 800 with
            // this Width 400 gives Left 100 + (800 - 400) / 2 = 300.
            this.Left = this.parent.Left + (this.parent.Width - this.Width) / 2;
            this.Top = this.parent.Top + (this.parent.Height - this.Height) / 2;

        }

        private void MetroWindow_Loaded_1(object sender, RoutedEventArgs e)
        {
           
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void licenseLink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                // The relative name resolves against the process's working directory. Any failure
                // to open it, such as a missing file, is reported by the message box below.
                System.Diagnostics.Process.Start("License.txt");
                          
            }
            catch (Exception)
            {
                MessageBox.Show("License file is lost.", "", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            // Marking the event handled stops the hyperlink from carrying out its own navigation.
            e.Handled = true;
        }
    }

}
