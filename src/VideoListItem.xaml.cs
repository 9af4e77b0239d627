/*
 * WPF user control whose only behavior is loading its XAML-defined content when constructed.
 */
namespace FitnessWPF
{
    #region

    using System.Windows;
    using System.Windows.Controls;

    #endregion

    /// <summary>
    /// Interaction logic for VideoListItem.xaml
    /// </summary>
    public partial class VideoListItem : UserControl
    {
        public VideoListItem()
        {
            // Loads the paired XAML; its named elements are null before this runs.
            InitializeComponent();
        }
    }
}
