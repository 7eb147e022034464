/*
 * Code-behind that only loads the control's XAML-defined layout through InitializeComponent and
 * adds no behavior of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace FrameworkTools.Tools.MiniTools
{
    /// <summary>
    /// Logique d'interaction pour MiniFluxIHM.xaml
    /// </summary>
    public partial class MiniFluxIHM : UserControl
    {
        public MiniFluxIHM()
        {
            InitializeComponent();
           
        }

     
    }
}
