using System;
using System.Windows;
using System.Windows.Controls;

namespace DesktopManager
{
    /// <summary>
    /// Logique d'interaction pour binguc.xaml
    /// </summary>
    public partial class BingUC : UserControl
    {
        public BingUC()
        {
            InitializeComponent();
            frameBing.Source = new Uri(@"C:\Users\user\Documents\DesktopManager\DesktopManager\DesktopManager\BingMaps\index.html", UriKind.RelativeOrAbsolute);
        }
    }
}
