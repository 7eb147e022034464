/*
 * Hosts a frame sized near the primary screen that loads a registration page. The page's query
 * string carries the first entry returned by ComputerSystem.StoreNetworkInterfaceAddresses. If
 * that entry is null, a modal error is shown and the frame gets no source. The close button closes
 * the host window.
 */
using System.ServiceModel.Syndication;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System;
using LoggingTools.Logger;
using System.Xml.Serialization;
using System.IO.IsolatedStorage;
using System.Windows.Media.Animation;
using CryptoX509Library;

namespace LoggingTools.Register
{
    /// <summary>
    /// Logique d'interaction pour Online.xaml
    /// </summary>
    public partial class Online : UserControl
    {
        #region Fields

        private string _path;

        #endregion

        #region Properties

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        #endregion

        #region Constructor

        public Online()
        {
            // Indexing [0] throws if the returned collection is empty; only a null first element
            // reaches the else branch.
            var checkAdress = CryptoX509Library.ComputerSystem.StoreNetworkInterfaceAddresses()[0];

            if (checkAdress != null)
            {
                var macAdr = checkAdress.ToString();
                Path = @"http://www.registration.example/Default4facf75e8f094d0e93190ccb23eef4df.aspx?Identifier=YOUR_IDENTIFIER&physicalAdress=" + macAdr;
            }
            else
            {
                // Display is modal, so construction pauses here until the message is dismissed,
                // before InitializeComponent runs.
                MessageLogger.Display("Internet connection problem", "You are not connected to Internet !", true);
            }

            InitializeComponent();
            // The frame is 150 px smaller than the screen in each direction and the control 10 px
            // smaller, leaving a margin around the frame.
            frmContents.Width = SystemParameters.PrimaryScreenWidth - 150;
            frmContents.Height = SystemParameters.PrimaryScreenHeight - 150;
            if (!string.IsNullOrEmpty(Path))
            {
                frmContents.Source = new Uri(Path,UriKind.RelativeOrAbsolute);
              
            }
            this.Height = SystemParameters.PrimaryScreenHeight - 10;
            this.Width = SystemParameters.PrimaryScreenWidth - 10;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Does nothing unless the control is the direct content of a window.
        /// </summary>
        private void MetaDataClose_Click(object sender, RoutedEventArgs e)
        {
            if (!(this.Parent is Window)) return;
            (this.Parent as Window).Close();
        }
        #endregion
    }
}
