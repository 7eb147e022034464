/*
 * Command that closes every post-it window tracked by the main view model and then empties that
 * list. SetInitializedData must be called before Start, because the close loop reads the stored
 * view model.
 */
using BusinessLogic;
using DesktopManager.Bases.Commands.AbstractCommand;

namespace FrameworkTools.Tools.UC.Commands
{
    public class CommandClosePostIt : AbstractDeskCommand
    {
        private IMainViewModel mainWindowViewModel;


        public CommandClosePostIt()
        {
        }

        public void SetInitializedData(IMainViewModel mainWindowViewModel)
        {
            this.mainWindowViewModel = mainWindowViewModel;
        }

        public override void Start(object parameter)
        {
            CloseAllPostIt();
        }

        private void CloseAllPostIt()
        {
            foreach (PostIt item in mainWindowViewModel.GetAllPostIts())
                item.Close();
            mainWindowViewModel.GetAllPostIts().Clear();
        }
    }
}
