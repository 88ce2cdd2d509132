using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SeldaZa.Windows.Forms;
using Sims4.GameInfos;
using Sims4TrayImporter.Dialogs;
using Xunit;

namespace Sims4TrayImporter.Tests
{
    public class GameFolderTests
    {
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>Shows the holder's dialog, lets <paramref name="act"/> work on the open form, then clicks OK.</summary>
        static DialogResult ShowAndClickOk(ConfigPathDialog2 dlg, Action<Form> act)
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                var form = Application.OpenForms.OfType<ConfigPathForm2>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                Application.Idle -= idle;
                act(form);
                Find<Button>(form, "buttonOk").PerformClick();
                if (form.Visible)
                    form.Close();
            };
            Application.Idle += idle;
            return dlg.ShowDialog(null);
        }

        [Fact]
        public void ListsTheGameAndSavesTheSettingsXml()
        {
            string install = TestGame.MakeInstall(d => File.WriteAllBytes(Path.Combine(d, "Data", "Client", "ClientDeltaBuild0.package"), new byte[0]));
            TestGame.Use(install);
            string xmlFile = Path.Combine(ApplicationHelper.CommonAppDataPath, GameInstallation.XmlSettings.FileName);
            File.Delete(xmlFile);

            var dlg = new ConfigPathDialog2();
            string shownDir = null, englishText = null;
            int locales = 0;
            var result = ShowAndClickOk(dlg, form =>
            {
                shownDir = Find<TextBox>(form, "textGameInstallDir").Text;
                var combo = Find<ComboBox>(form, "choicesLocale");
                locales = combo.Items.Count;
                englishText = combo.GetItemText(combo.Items[0]);
            });

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(install, shownDir);
            Assert.Equal(17, locales);
            Assert.Contains("**", englishText);   // its strings package is in the install
            Assert.True(dlg.SaveChanges());
            try
            {
                var ginst = XElement.Load(xmlFile).Element("GameInstallation");
                Assert.Equal("The Sims 4", ginst.Element("Name").Value);
                Assert.Equal(install, ginst.Element("InstallDir").Value);
                Assert.Equal("en_US", ginst.Element("Locale").Value);

                // 004 finds the game through the written file.
                GameInstallation.XmlSettings.SearchLocations.Clear();
                GameInstallation.XmlSettings.SearchLocations.Add(ApplicationHelper.CommonAppDataPath);
                GameInstallation.Update();
                Assert.Equal(install, GameInstallation.InstallDir);
            }
            finally
            {
                File.Delete(xmlFile);
            }
        }
    }
}
