using System.Windows;

namespace Lanmerel.Keep.Integration
{
    public partial class App : Application
    {
    }
}
