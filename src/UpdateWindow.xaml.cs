using MahApps.Metro.Controls;
using System;
using System.Diagnostics;
using System.Windows;

namespace FitnessWPF
{
    /// <summary>
    /// Asks whether to update. Yes opens the update server's software folder and ends the program;
    /// No goes on to the main screen.
    /// </summary>
    public partial class UpdateWindow : MetroWindow
    {
        MetroWindow parent;
        // Set by No; closing the window any other way ends the program, as the hidden EULA would
        // otherwise keep it running.
        bool openMainWindow;

        public UpdateWindow(MetroWindow window)
        {
            InitializeComponent();
            this.parent = window;
            Language language = new Language();
            latestVersionText.Text = language.str_haslatestversion;
            checkUpdateText.Text = language.str_checkupdate;
            YesButton.Content = language.str_yes;
            NoButton.Content = language.str_no;

            this.Left = this.parent.Left + (this.parent.Width - this.Width) / 2;
            this.Top = this.parent.Top + (this.parent.Height - this.Height) / 2;
        }

        private void YesButton_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(Update.softwareFolder);
            Application.Current.Shutdown();
        }

        private void NoButton_Click(object sender, RoutedEventArgs e)
        {
            openMainWindow = true;
            MainWindow windows = new MainWindow(parent);
            windows.Show();
            this.Close();
        }

        private void MetroWindow_Closed(object sender, EventArgs e)
        {
            if (!openMainWindow)
            {
                Application.Current.Shutdown();
            }
        }
    }
}
