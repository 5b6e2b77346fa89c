using System.Windows;

namespace TELVOVIO
{
    /// <summary>
    /// TELVOVIO.exe SysName CsvPath [RcFolder] IniFolder: opens the main window (A001_010_Main.xaml),
    /// which reads the command line; the result is the exit code it sets (0 done, 1 failed, 2
    /// cancelled).
    /// </summary>
    public partial class App : Application
    {
    }
}
