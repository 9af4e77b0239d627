using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using Win32_Calls;

namespace FitnessWPF
{
    /// <summary>
    /// The start: takes the single-instance lock, then the EULA, or goes on as its Agree button
    /// does when the agreement was accepted before.
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Win32Calls.Mutex = Win32Calls.CreateMutex(IntPtr.Zero, true, "MP710_PC_TOOL");
            if (Marshal.GetLastWin32Error() == Win32Calls.ERROR_ALREADY_EXISTS)
            {
                // Another copy holds the lock.
                Shutdown();
                return;
            }
            EULA eula = new EULA();
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(EULA.RegistryLocation);
            if (rk != null && Equals(rk.GetValue("License"), 1))
            {
                eula.AgreeButton.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
            }
            else
            {
                eula.Show();
            }
        }
    }
}
