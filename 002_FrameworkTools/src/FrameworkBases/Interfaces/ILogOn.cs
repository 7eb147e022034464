/*
 * Implemented by the main window, which stores the identifier it receives.
 */
using BusinessLogic;

namespace FrameworkBases.Interfaces
{
    public interface ILogOn
    {
        void OpenDesktop(string identifier, IMainWindow mainWindow);
    }
}
