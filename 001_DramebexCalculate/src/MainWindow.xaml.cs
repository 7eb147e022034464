/*
 * Hosts the desktop: the window binds one MainViewModel as its data context, and on load shows the
 * register screen, closing itself unless the licencing service allows full or demonstration use.
 * Each toolbar button builds a command or tool, hands it the shared view model (or this window)
 * through SetInitializedData and runs it. On closing, every post-it saves itself before the
 * close-post-it command runs. Init starts the waiting popup and then prepares the desktop, and
 * OpenDesktop records the identifier on the view model.
 */
using System.ComponentModel;
using System.Windows;
using BusinessLogic;
using FrameworkBases.Interfaces;
using FrameworkTools.Tools.MiniTools;
using FrameworkTools.Tools.UC;
using FrameworkTools.Tools.UC.Commands;
using FrameworkTools.Tools.Waiting;
using LoggingTools.Logger;
using Tools.RssFlux;

namespace DramebexCalculate
{
    /// <summary>
    /// Logique d'interaction pour MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, IMainWindow, ILogOn
    {
        /// <summary>
        /// The single view model that the commands, the waiting popup and the XAML bindings all
        /// share.
        /// </summary>
        private readonly MainViewModel mainViewModel = new MainViewModel();

        public MainWindow()
        {
            InitializeComponent();
            DataContext = mainViewModel;
            Loaded += MainWindow_Loaded;
            Closing += MainWindow_Closing;
        }

        /// <summary>
        /// Licence gate: the register screen first, and the main window stays open only once registered or in demonstration
        /// </summary>
        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            MessageLogger.Display("Welcome to ElveVel register screen !", "In the next step, enter your Product Key", true, 700, 350, true, this, this);
            // Read only after Display returns; when neither flag is set, Close raises Closing, so
            // the post-its are still saved.
            if (!LicencingService.LicencingService.IsAuthorizedToConnectedInTheApplication
                && !LicencingService.LicencingService.IsAuthorizedToConnectedInDemonstrationTheApplication)
            {
                Close();
            }
        }

        private void MainWindow_Closing(object sender, CancelEventArgs e)
        {
            // Each post-it saves before the close command runs on the same view model.
            foreach (PostIt postIt in mainViewModel.GetAllPostIts())
            {
                postIt.SavePostIt();
            }
            CommandClosePostIt cmdClosePostIt = new CommandClosePostIt();
            cmdClosePostIt.SetInitializedData(mainViewModel);
            cmdClosePostIt.Execute(null);
        }

        #region IMainWindow
        public void Init()
        {
            // The popup is launched on the view model before PrepareDesktop starts the work it
            // follows.
            WaitingPopupAction waitingPopup = new WaitingPopupAction();
            waitingPopup.Launch(mainViewModel);
            mainViewModel.PrepareDesktop();
        }
        #endregion

        #region ILogOn
        public void OpenDesktop(string identifier, IMainWindow mainWindow)
        {
            mainViewModel.Identifier = identifier;
        }
        #endregion

        #region Tools
        private void ButtonPostIt_Click(object sender, RoutedEventArgs e)
        {
            CommandToolPostIt cmdToolPostIt = new CommandToolPostIt();
            cmdToolPostIt.SetInitializedData(mainViewModel);
            cmdToolPostIt.Execute(null);
        }

        private void ButtonRss_Click(object sender, RoutedEventArgs e)
        {
            CommandToolFluxRss cmdToolFluxRss = new CommandToolFluxRss();
            cmdToolFluxRss.SetInitializedData(mainViewModel);
            cmdToolFluxRss.Execute(null);
        }

        private void ButtonTools_Click(object sender, RoutedEventArgs e)
        {
            Window window = new Window();
            MiniTools miniTools = new MiniTools();
            miniTools.SetInitializedData(this);
            window.Content = miniTools;
            // Show rather than ShowDialog, so the tools window is modeless and the main window
            // stays usable.
            window.SizeToContent = SizeToContent.WidthAndHeight;
            window.Show();
        }
        #endregion
    }
}
