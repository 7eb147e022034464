/*
 * Shows a message and a detail text in a modal borderless window hosting MessageLoggerView.
 * Display builds the window and passes the optional register flag, log-on and main window objects
 * to the view, so its close button can open the register screen afterwards. It then sizes the
 * window and blocks in ShowDialog until the view closes it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using BusinessLogic;

namespace LoggingTools.Logger
{
    public class MessageLogger
    {
        #region Fields

        private string _message;
        private string _stackTrace;

        #endregion

        #region Properties

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public string StackTrace
        {
            get { return _stackTrace; }
            set { _stackTrace = value; }
        }

        #endregion

       /// <summary>
       /// A width or height of 0 means "size from the view": for example width 700 with height 0
       /// still falls back to the view's GridMessage size minus 5 in both directions.
       /// </summary>
       public static void Display(string message, string stackTrace, bool topMost = false,
           double width = 0, double height = 0, bool isRegister = false, FrameworkBases.Interfaces.ILogOn logOn = null, IMainWindow mainWindow = null)
        {
            Window window = new Window();
            window.Topmost = topMost;
            MessageLoggerView messageLoggerView = new MessageLoggerView();
            window.Content = messageLoggerView;
            if (isRegister)
            {
                messageLoggerView.IsRegister = true;
            }
            if (logOn != null)
            {
                messageLoggerView.SetLogOn(logOn);
            }
            if (mainWindow != null)
            {
                messageLoggerView.SetInitializedData(mainWindow);
            }
            if (height != 0 && width != 0)
            {
                window.Width = width;
                window.Height = height;
            }
            else
            {
                window.Width = messageLoggerView.GridMessage.Width - 5;
                window.Height = messageLoggerView.GridMessage.Height - 5;
            }
            messageLoggerView.Message.Text = message;
            messageLoggerView.StackTrace.Text = stackTrace;
            // WPF requires WindowStyle None whenever AllowsTransparency is true, and
            // AllowsTransparency can only be set before the window is shown.
            window.WindowStyle = WindowStyle.None;
            window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            window.Opacity = 1;
            window.AllowsTransparency = true;
            // Blocks the caller until the view's close button closes the window.
            window.ShowDialog();
        }
    }
}
