using System.Windows;
using FrameworkTools.Tools.MiniTools;

namespace Tools.RssFlux
{
    /// <summary>
    /// Window of the RSS flux, holding the MiniFluxIHM view
    /// </summary>
    public class RssFluxWindow : Window
    {
        public RssFluxWindow()
        {
            Width = 400;
            Height = 300;
            Content = new MiniFluxIHM();
        }
    }
}
