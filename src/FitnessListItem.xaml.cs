/*
 * Dims the list item while the pointer is over its grid by applying a partly transparent opacity
 * mask, then restores full visibility when the pointer leaves.
 */
namespace FitnessWPF
{
    /// <summary>
    /// Interaction logic for FitnessListItem.xaml
    /// </summary>
    public partial class FitnessListItem 
    {
        public FitnessListItem()
        {
            InitializeComponent();
        }

        private void Grid_MouseEnter_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Only the mask's alpha counts, so 100 of 255 leaves the item about 39% visible.
            System.Windows.Media.SolidColorBrush forbackground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(100, 80, 80, 80));
            this.OpacityMask = forbackground;
        }

        private void Grid_MouseLeave_1(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Clearing the mask shows the item at full opacity again.
            this.OpacityMask = null;
        }
    }
}
