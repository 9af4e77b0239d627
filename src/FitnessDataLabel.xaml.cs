namespace FitnessWPF
{
    /// <summary>
    /// Interaction logic for FitnessDataLabel.xaml
    /// </summary>
    public partial class FitnessDataLabel 
    {
        public FitnessDataLabel()
        {
            // Builds the named labels and image; they stay null until this runs.
            InitializeComponent();
            
        }
    }
}
