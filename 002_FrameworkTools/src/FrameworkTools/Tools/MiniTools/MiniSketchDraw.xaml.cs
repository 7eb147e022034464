/*
 * Code-behind for a WPF user control whose constructor only loads its XAML markup, with no other
 * logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;

namespace FrameworkTools.Tools.MiniTools
{
    /// <summary>
    /// Logique d'interaction pour MiniSketchDraw.xaml
    /// </summary>
    public partial class MiniSketchDraw : UserControl
    {

        public MiniSketchDraw()
        {
            InitializeComponent();
        }


    }
}
