using System;
using System.Windows.Input;

namespace DesktopManager.Bases.Commands.AbstractCommand
{
    /// <summary>
    /// Command of the desktop: Execute runs Start
    /// </summary>
    public abstract class AbstractDeskCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            Start(parameter);
        }

        public abstract void Start(object parameter);

        /// <summary>
        /// Tells the command's sources that it is ready
        /// </summary>
        protected void Initialized()
        {
            EventHandler canExecuteChanged = CanExecuteChanged;
            if (canExecuteChanged != null)
            {
                canExecuteChanged(this, EventArgs.Empty);
            }
        }
    }
}
