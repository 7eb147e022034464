/*
 * Code-behind for the logger's message view; its close button closes the Window that directly
 * contains it, as created by MessageLogger.Display.
 */
using System.Windows;
using System.Windows.Controls;

namespace Logger
{
    /// <summary>
    /// Logique d'interaction pour MessageLoggerView.xaml
    /// </summary>
    public partial class MessageLoggerView : UserControl
    {
        public MessageLoggerView()
        {
            InitializeComponent();
            ButtonClose.Click += new RoutedEventHandler(ButtonClose_Click);
        }

        /// <summary>
        /// Parent must be a Window; hosted anywhere else, the cast yields null and the click
        /// throws.
        /// </summary>
        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            (this.Parent as Window).Close();
        }
    }
}
