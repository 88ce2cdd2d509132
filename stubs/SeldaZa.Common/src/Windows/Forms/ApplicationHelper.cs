// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System.Windows.Forms;

namespace SeldaZa.Windows.Forms
{
    public static class ApplicationHelper
    {
        /// <summary>
        /// The program's folder in the data folder shared by all users (company, product and
        /// version of the program under it), created when missing.
        /// </summary>
        public static string CommonAppDataPath
        {
            get { return Application.CommonAppDataPath; }
        }
    }
}
