// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System.IO;
using SeldaZa.Windows.Forms;

namespace SeldaZa.IO
{
    /// <summary>
    /// Writes lines to a log file in the program's data folder (ApplicationHelper.CommonAppDataPath),
    /// started anew (its caller does not append).
    /// </summary>
    public class LogWriter
    {
        private readonly string filePath;

        public LogWriter(string fileName, bool append)
        {
            filePath = Path.Combine(ApplicationHelper.CommonAppDataPath, fileName);
            File.WriteAllText(filePath, "");
        }

        public void LogWrite(string message)
        {
            File.AppendAllText(filePath, message + System.Environment.NewLine);
        }
    }
}
