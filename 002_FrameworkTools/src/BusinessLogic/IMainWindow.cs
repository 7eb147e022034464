namespace BusinessLogic
{
    /// <summary>
    /// Main window, as the tools and the register screen see it
    /// </summary>
    public interface IMainWindow
    {
        object DataContext { get; set; }

        void Init();
    }
}
