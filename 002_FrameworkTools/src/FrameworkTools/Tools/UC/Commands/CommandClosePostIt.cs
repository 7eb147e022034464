using BusinessLogic;
using DesktopManager.Bases.Commands.AbstractCommand;
using System.Collections.Generic;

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

        public override void Start(object sender)
        {
            CloseAllPostIt();
        }

        private void CloseAllPostIt()
        {
            List<FrameworkBases.Interfaces.IPostIt> test = mainWindowViewModel.GetAllPostIts();
            foreach (PostIt item in test)
                item.Close();
            mainWindowViewModel.GetAllPostIts().Clear();
        }
    }
}
