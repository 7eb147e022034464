/*
 * Code-behind for a WPF user control whose constructor only loads the content defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Windows.Resources;

namespace FrameworkTools.Tools.MiniTools
{
    /// <summary>
    /// Logique d'interaction pour MiniPostITHMI.xaml
    /// </summary>
    public partial class MiniPostITHMI : UserControl
    {
        public MiniPostITHMI()
        {
            InitializeComponent();
        }
    }
}
