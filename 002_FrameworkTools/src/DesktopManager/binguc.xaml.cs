/*
 * Hosts a frame that loads BingMaps/index.html from the process's current working directory, so
 * that page must exist there at runtime.
 */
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
            frameBing.Source = new Uri(System.IO.Directory.GetCurrentDirectory() + "/BingMaps/index.html", UriKind.RelativeOrAbsolute);
        }
    }
}
