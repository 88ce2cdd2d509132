// A plain stand-in for the Mac shell helper that the program names on macOS (MacExtra.IOShell), which is not
// served: it hands the job to SeldaZa.IOShell.Browse.
namespace MacExtra.IOShell
{
    public static class Browse
    {
        public static void OpenFolderAndSelectFiles(string path, string[] files)
        {
            SeldaZa.IOShell.Browse.OpenFolderAndSelectFiles(path, files);
        }
    }
}
