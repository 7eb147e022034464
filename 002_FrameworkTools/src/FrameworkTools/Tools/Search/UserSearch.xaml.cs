using System.Windows;
using System.Windows.Controls;

namespace FrameworkTools.Tools.Search
{
    /// <summary>
    /// Logique d'interaction pour UserSearch.xaml
    /// </summary>
    public partial class UserSearch : UserControl
    {
        /// <summary>
        /// Search panel view. Its XAML holds only an empty grid.
        /// </summary>
        public UserSearch()
        {
            InitializeComponent();
        }
    }
}
