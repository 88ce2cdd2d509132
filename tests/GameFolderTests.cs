/*
 * Opens the game-folder form through ConfigPathDialog2 and checks that OK is enabled only once a
 * folder holding the game is entered, and that saving rewrites the game's entry in the settings
 * XML. Find searches every nested control by name and takes the first match, so a missing name
 * throws IndexOutOfRangeException.
 */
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
        internal static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>The dialog also wants the first delta build beside the full one.</summary>
        internal static string MakeInstall() => TestGame.MakeInstall(d => File.WriteAllBytes(Path.Combine(d, "Data", "Client", "ClientDeltaBuild0.package"), new byte[0]));

        [Fact]
        public void OkWaitsForAFolderThatHoldsTheGame()
        {
            TestGame.Use(TestGame.MakeInstall());   // 004's minimal install has no delta build
            string install = MakeInstall();
            bool okBefore = true, okAfter = false;
            var dlg = new ConfigPathDialog2();
            var result = DialogResult.None;
            CommandsTests.OnForm<ConfigPathForm2>(() => result = dlg.ShowDialog(null), form =>
            {
                var box = Find<TextBox>(form, "textGameInstallDir");
                okBefore = Find<Button>(form, "buttonOk").Enabled;
                box.Focus();
                box.Text = install;
                Find<ComboBox>(form, "choicesLocale").Focus();   // leaving the box takes the folder
                okAfter = Find<Button>(form, "buttonOk").Enabled;
                Find<Button>(form, "buttonOk").PerformClick();
            });

            // OK is disabled with the starting folder and enabled once the box is left holding a
            // folder with the delta build; its click ends ShowDialog with OK.
            Assert.False(okBefore);
            Assert.True(okAfter);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(install, dlg.SelectedProfile.InstallDir);
        }

        [Fact]
        public void SavingUpdatesTheGamesEntryInPlace()
        {
            string xmlFile = Path.Combine(ApplicationHelper.CommonAppDataPath, GameInstallation.XmlSettings.FileName);
            // Two entries: a demo first, then The Sims 4 with locale, version and exe path filled
            // in.
            new XElement("Sims4.GameInfos.Settings",
                new XElement("GameInstallation", new XElement("Name", "The Sims 4 Create A Sim Demo")),
                new XElement("GameInstallation", new XElement("Name", "The Sims 4"), new XElement("Locale", "en_US"), new XElement("InstallDir", "old"),
                    new XElement("Version", "1.0"), new XElement("ExePath", "old.exe"))).Save(xmlFile);
            var dlg = new ConfigPathDialog2 { AutoDetect = true };
            dlg.SelectedProfile = new ConfigPathDialog2.GameProfile("de_DE") { InstallDir = "new" };
            try
            {
                Assert.True(dlg.SaveChanges());
                var entries = XElement.Load(xmlFile).Elements("GameInstallation").ToList();
                // The count staying at two shows the game's entry is rewritten in place; the
                // expected text has Locale, Version and ExePath dropped and a DisplayName for
                // de_DE added.
                Assert.Equal(2, entries.Count);
                Assert.Equal("<GameInstallation><Name>The Sims 4</Name><InstallDir>new</InstallDir><DisplayName>Die Sims™ 4</DisplayName></GameInstallation>",
                    entries[1].ToString(SaveOptions.DisableFormatting));
            }
            finally
            {
                // Removed even on failure so later tests do not find it.
                File.Delete(xmlFile);
            }
        }
    }
}
