using System.Windows;

namespace DramebexCalculate
{
    public partial class App : Application
    {
    }
}
