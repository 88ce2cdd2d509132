/*
 * Carries a resource's key, file name, name, creator and web addresses into CCInfoEditor and
 * receives the edits back. ShowDialog passes this object to the form, which writes into it on
 * Save. GetStorePath names the store file in the application's common data folder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRASANEX.Sims4.Network.ResourceKeys;
using System.IO;
using SeldaZa.Windows.Forms;

namespace Sims4TrayImporter.Dialogs
{
    class CCInfoEditorDialog
    {
        public ResourceKey Key { get; set; }
        public string FileName { get; set; }
        public string Name { get; set; }
        public string CreatorName { get; set; }
        public IList<Uri> Urls { get; set; }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            var wnd = new CCInfoEditor(this);
            return wnd.ShowDialog(owner);
        }

        public static string GetStorePath()
        {
            return Path.Combine(ApplicationHelper.CommonAppDataPath, "ccinfo_store.xml");
        }
    }
}
