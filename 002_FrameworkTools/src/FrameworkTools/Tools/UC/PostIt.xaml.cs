/*
 * The post-it window itself: it shows the note and lets the user recolor it from a palette, add
 * another note or close it, while the save and delete commands keep the configuration file in
 * step. The constructor sets the palette view model as DataContext and docks the window at the
 * right edge of the primary screen. It does not store the main view model, so SetInitializedData
 * must follow before the desktop id or the close button is used. Commands are created on first
 * access and reused afterwards.
 */
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Media;
using BusinessLogic;
using FrameworkBases.Interfaces;
using FrameworkTools.Tools.AddOns.PostIT;
using FrameworkTools.Tools.UC.Commands;
using Button = System.Windows.Controls.Button;

namespace FrameworkTools.Tools.UC
{
    /// <summary>
    /// Logique d'interaction pour PostIt.xaml
    /// </summary>
    public partial class PostIt : Window, IPostIt
    {
        private IMainViewModel mainViewModel;
        /// <summary>
        /// Static, so every PostIt window shares this counter; it grows by 5 each time a window is
        /// created or closed.
        /// </summary>
        private static int position = 0;

        private CommandSavePostIt cmdSavePostIt;
        private CommandDeletePostIt cmdDeletePostIt;
        private CommandToolPostIt cmdToolPostIt;
        private CommandToolPostIt cmdPostIt = new CommandToolPostIt();

        public PostIt(IMainViewModel mainViewModel)
        {
            InitializeComponent();
            // The icon path is resolved against the process's current working directory.
            this.Icon = new System.Windows.Media.Imaging.BitmapImage(new Uri(System.IO.Directory.GetCurrentDirectory() + "/dramebexLogo.ico", UriKind.RelativeOrAbsolute));

            PostITViewModel viewModel = new PostITViewModel(mainViewModel);
            // For example, a 1920-wide screen and a 250-wide window give Left = 1670, so the
            // window's right edge meets the screen's right edge.
            Left = SystemParameters.PrimaryScreenWidth - Width;
            DataContext = viewModel;
            position += 5;
            CmdSavePostIt.SetInitializedData(mainViewModel, this);
        }

        public string GetIdDesktop()
        {
            return mainViewModel.GetIdentifier();
        }

        public void SetInitializedData(IMainViewModel mainViewModel)
        {
            this.mainViewModel = mainViewModel;
        }

        /// <summary>
        /// The entry is removed from the file first, then the window leaves the shared list and
        /// closes.
        /// </summary>
        private void MetaDataClose_Click(object sender, RoutedEventArgs e)
        {
            position += 5;
            DeletePostIt();
            mainViewModel.GetAllPostIts().Remove(this);
            Close();
        }

        #region Command
        public CommandSavePostIt CmdSavePostIt
        {
            get
            {
                if (cmdSavePostIt == null)
                {
                    cmdSavePostIt = new CommandSavePostIt();
                }
                return cmdSavePostIt;
            }
        }
        public CommandDeletePostIt CmdDeletePostIt
        {
            get
            {
                // The delete command captures mainViewModel on first access. If that happens
                // before SetInitializedData, it keeps null and its delete does nothing.
                if (cmdDeletePostIt == null)
                {
                    cmdDeletePostIt = new CommandDeletePostIt();
                    cmdDeletePostIt.SetInitializedData(mainViewModel, this);
                }
                return cmdDeletePostIt;
            }
        }
        public CommandToolPostIt CmdToolPostIt
        {
            get
            {
                if (cmdToolPostIt == null)
                {
                    cmdToolPostIt = new CommandToolPostIt();
                }
                return cmdToolPostIt;
            }
        }
        #endregion

        private void MetaDataAdd_Click(object sender, RoutedEventArgs e)
        {
            // Both commands get the current view model again before the tool command runs, so the
            // new note is created against this window's desktop.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                CmdToolPostIt.SetInitializedData(mainViewModel);
                CmdSavePostIt.SetInitializedData(mainViewModel, this);
                CmdToolPostIt.Execute(null);
            }));
        }
        public void SavePostIt()
        {
            CmdSavePostIt.Execute(null);
        }
        public void DeletePostIt()
        {
            CmdDeletePostIt.Execute(null);
        }

        private void ColorPalette_Click(object sender, RoutedEventArgs e)
        {
            // All six gradient stops take the solid color of the BtnPalette button's background,
            // which turns the three gradients into one flat color. That background must be a
            // SolidColorBrush and each named stop must exist, or a null reference is thrown.
            GradientStop colorX1 = BdrMetadatas.FindName("ColorOffsetX1") as GradientStop;
            GradientStop colorY1 = BdrMetadatas.FindName("ColorOffsetY1") as GradientStop;
            Button parentButton = (sender as Button).FindName("BtnPalette") as Button;
            colorX1.Color = (parentButton.Background as System.Windows.Media.SolidColorBrush).Color;
            colorY1.Color = (parentButton.Background as System.Windows.Media.SolidColorBrush).Color;

            GradientStop colorX2 = (BdrMetadatas.FindName("StackPanelPostIT") as StackPanel).FindName("ColorOffsetX2") as GradientStop;
            GradientStop colorY2 = (BdrMetadatas.FindName("StackPanelPostIT") as StackPanel).FindName("ColorOffsetY2") as GradientStop;
            colorX2.Color = (parentButton.Background as System.Windows.Media.SolidColorBrush).Color;
            colorY2.Color = (parentButton.Background as System.Windows.Media.SolidColorBrush).Color;

            GradientStop colorX3 = TxtMetadata.FindName("ColorOffsetX3") as GradientStop;
            GradientStop colorY3 = TxtMetadata.FindName("ColorOffsetY3") as GradientStop;
            colorX3.Color = (parentButton.Background as System.Windows.Media.SolidColorBrush).Color;
            colorY3.Color = (parentButton.Background as System.Windows.Media.SolidColorBrush).Color;
        }

    }
}
