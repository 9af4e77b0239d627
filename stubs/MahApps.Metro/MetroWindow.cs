// Stand-in for MahApps.Metro, which the registry here does not serve. It holds only what the
// program uses: the MetroWindow base class, a plain Window without the Metro styling, and the
// xmlns that EULA.xaml names.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]

namespace MahApps.Metro.Controls
{
    public class MetroWindow : Window
    {
    }
}
