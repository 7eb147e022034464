namespace FrameworkTools.Tools.MiniTools
{
    using System.Windows.Controls;

    /// <summary>
    /// MiniPlayerHMI.xaml の相互作用ロジック
    /// </summary>
    public partial class MiniPlayerHMI : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MiniPlayerHMI"/> class.
        /// </summary>
        public MiniPlayerHMI()
        {
            // Named fields like sliderVolume stay null until this builds the XAML tree.
            InitializeComponent();
        }
    }
}
