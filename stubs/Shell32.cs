// Stand-in for the Windows shell's COM type library (Shell32), which this machine does not have.
// It holds only the types that Form7 names. No COM class stands behind them, so creating the shell
// object fails and Form7 takes its own fallback: a font file path typed by hand.
using System.Collections;

namespace Shell32
{
    public enum ShellSpecialFolderConstants
    {
        ssfFONTS = 20
    }

    public interface Shell
    {
        Folder NameSpace(object vDir);
    }

    public interface Folder
    {
        FolderItems Items();
        string GetDetailsOf(object vItem, int iColumn);
    }

    public interface FolderItems : IEnumerable
    {
    }

    public interface FolderItem
    {
        string Name { get; }
    }
}
