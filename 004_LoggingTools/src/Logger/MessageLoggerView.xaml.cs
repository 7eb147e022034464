/*
 * Content of the message window. It keeps the register flag and the log-on and main window
 * references passed in by MessageLogger.Display, and its close button closes the host window. When
 * the flag is set, closing also opens a modal RegisterControl window with the same references,
 * then clears the flag so a later click does not reopen it.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using BusinessLogic;
using LoggingTools.Register;

namespace LoggingTools.Logger
{
    /// <summary>
    /// Logique d'interaction pour MessageLoggerView.xaml
    /// </summary>
    public partial class MessageLoggerView : UserControl
    {
        #region Const

        private const string RegisterViewMessage = "Enter your email, please";

        #endregion

        #region Fields

        bool _isRegister;
        private FrameworkBases.Interfaces.ILogOn _logOn;
        private IMainWindow _mainWindow;

        #endregion

        #region Constructor

        public MessageLoggerView()
        {
            InitializeComponent();
            ButtonClose.Click += ButtonClose_Click;
            // During construction the control is not yet placed in a window, so Parent is null
            // here when created by MessageLogger.Display and Topmost is not set.
            if (this.Parent == null) return;
            if (!(this.Parent is Window)) return;
            (this.Parent as Window).Topmost = true;
        }

        #endregion

        #region Properties

        public bool IsRegister
        {
            get { return _isRegister; }
            set { _isRegister = value; }
        }
        public FrameworkBases.Interfaces.ILogOn LogOn
        {
            get { return _logOn; }
            set { _logOn = value; }
        }
        #endregion
        #region Methods

        public void SetLogOn(FrameworkBases.Interfaces.ILogOn logOn)
        {
            LogOn = logOn;
        }

        public IMainWindow MainWindow
        {
            get { return _mainWindow; }
            set { _mainWindow = value; }
        }
        public void SetInitializedData(IMainWindow view)
        {
            MainWindow = view;
        }

        /// <summary>
        /// The host window is closed first; DisplayRegister then shows its own modal window, so
        /// this handler stays on the call stack until the register window is dismissed.
        /// </summary>
        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            // With no parent the register step is skipped as well.
            if (this.Parent == null) return;
            if (this.Parent is Window)
            {
                (this.Parent as Window).Close();
            }
            if (IsRegister)
            {
                DisplayRegister(RegisterViewMessage, LogOn, MainWindow);
                IsRegister = false;
            }
        }

        /// <summary>
        /// Static, so it can be called without a message view; null references are simply not
        /// forwarded to the RegisterControl.
        /// </summary>
        public static void DisplayRegister(string message, FrameworkBases.Interfaces.ILogOn logOn = null, IMainWindow mainWindow = null)
        {
            Window windowRegisterView = new Window();
            // The icon path is built from the current working directory, so it depends on where
            // the process was started, not where the executable lives.
            System.Uri theFileUri = new System.Uri(Directory.GetCurrentDirectory() + "/images/dramebexLogo.ico", System.UriKind.RelativeOrAbsolute);
            windowRegisterView.Icon = new BitmapImage(theFileUri);
            windowRegisterView.WindowStyle = WindowStyle.None;
            LoggingTools.Register.RegisterControl registerControl = new LoggingTools.Register.RegisterControl();
            if (logOn != null)
            {
                registerControl.SetLogOnView(logOn);
            }
            if (mainWindow != null)
            {
                registerControl.SetInitializedData(mainWindow);
            }
            registerControl.InitDisplay(message);
            // The window takes the control's declared Height and Width, read after the references
            // and message have been handed over.
            windowRegisterView.Height = registerControl.Height;
            windowRegisterView.Width = registerControl.Width;
            windowRegisterView.Content = registerControl;
            windowRegisterView.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            windowRegisterView.AllowsTransparency = true;
            windowRegisterView.Opacity = 1;
            windowRegisterView.ShowDialog();
        }

        #endregion
    }
}
