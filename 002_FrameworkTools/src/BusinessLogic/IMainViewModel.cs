using System.Collections.Generic;

namespace BusinessLogic
{
    /// <summary>
    /// View model of the main window, as the post-its, the tools and the waiting popup see it
    /// </summary>
    public interface IMainViewModel
    {
        bool GetIsRandomColor();

        List<FrameworkBases.Interfaces.IPostIt> GetAllPostIts();

        string GetIdentifier();

        /// <summary>
        /// Progress of the main action, 100 when done
        /// </summary>
        double UpdateActionMain();
    }
}
