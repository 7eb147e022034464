namespace FrameworkTools.Tools.MiniTools
{
    using System.Windows.Controls;

    /// <summary>
    /// MiniMixHMI.xaml の相互作用ロジック
    /// </summary>
    public partial class MiniMixHMI : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MiniMixHMI"/> class.
        /// </summary>
        public MiniMixHMI()
        {
            // Named fields like jukeBoxList stay null until this loads the XAML.
            InitializeComponent();
        }
    }
}
