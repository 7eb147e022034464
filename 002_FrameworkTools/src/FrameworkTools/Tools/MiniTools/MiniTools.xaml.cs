/*
 * Lets a WPF user control share a main window's data and close the window that hosts it.
 * SetInitializedData stores the main window and copies its DataContext here, so the XAML bindings
 * see the same data. A close button or the Escape or Return key closes the parent window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FrameworkTools.Tools.MiniTools
{
    /// <summary>
    /// Logique d'interaction pour MiniTools.xaml
    /// </summary>
    public partial class MiniTools : UserControl
    {
        #region Constructors
        public MiniTools()
        {
            InitializeComponent();
            this.KeyDown += new KeyEventHandler(CloseKey);
        }
        #endregion

        #region Main view
        private BusinessLogic.IMainWindow currentView;

        public BusinessLogic.IMainWindow CurrentView
        {
            get { return currentView; }
            set { currentView = value; }
        }

        public void SetInitializedData(BusinessLogic.IMainWindow mainWindow)
        {
            CurrentView = mainWindow;
            this.DataContext = CurrentView.DataContext;
        }
        #endregion


        private void MetaDataClose_Click(object sender, RoutedEventArgs e)
        {

            // The control must be the window's direct content, because Parent is otherwise not a
            // Window.
            Window parent = this.Parent as Window;
            parent.Close();

        }

        private void CloseKey(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape || e.Key == Key.Return)
            {
                Window parent = this.Parent as Window;
                parent.Close();
            }
        }


    }
}
