using System.Windows;

namespace VellaRex
{
    public partial class App : Application
    {
    }
}
