/*
 * WPF user control whose constructor only loads the layout declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace FitnessWPF
{
    /// <summary>
    /// AvgDataLabel.xaml 的交互逻辑
    /// </summary>
    public partial class AvgDataLabel : UserControl
    {
        public AvgDataLabel()
        {
            // Without this call the control shows none of its XAML content.
            InitializeComponent();
        }
    }
}
