using System.Windows;

namespace WFCTickerWindow
{
    public partial class App : Application
    {
    }
}
