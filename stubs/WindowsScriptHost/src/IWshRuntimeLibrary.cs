// Stand-in for the Windows Script Host object model (IWshRuntimeLibrary): the interfaces of the
// shell object and its shortcuts that the project calls. The objects themselves come from COM
// (Windows Script Host), which exists only on Windows.
namespace IWshRuntimeLibrary
{
    public interface WshShell
    {
        object CreateShortcut(string pathLink);
    }

    public interface IWshShortcut
    {
        string TargetPath { get; set; }

        string Description { get; set; }

        string IconLocation { get; set; }

        void Save();
    }
}
