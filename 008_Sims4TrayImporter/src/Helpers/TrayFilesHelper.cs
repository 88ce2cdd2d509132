/*
 * Shows a tray item's files in the game's tray folder, or moves them to the recycle bin. The
 * TrayItem overloads fetch the item's file list, along with the positions of any backup files, and
 * pass plain path arrays to the string[] overloads. Those overloads make the shell calls.
 */
using Sims4.GameInfos;
using Sims4.UserData;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SeldaZa.IOShell;

namespace Sims4TrayImporter.Helpers
{
    public static class TrayFilesHelper
    {
        public static void BrowseFiles(TrayItem trayItem, bool checkExists)
        {
            bool hasBackup;
            List<int> backupIndex;
            string[] filenames = trayItem.GetFiles(out hasBackup, out backupIndex);

            BrowseFiles(filenames, checkExists);
        }

        public static void BrowseFiles(string[] filenames, bool checkExists)
        {
            bool found = false;
            // One existing file is enough to ask the shell to select the whole list. A null list,
            // or one where no file exists, falls back to just opening the tray folder.
            if (filenames != null)
            {
                foreach (string path in filenames)
                {
                    if (!found && File.Exists(path))
                    {
                        found = true;
                        break;
                    }
                }
            }

            if (found)
                Browse.OpenFolderAndSelectFiles(GameInstallation.UserDataTrayDir, filenames);
            else
                Browse.OpenFolder(GameInstallation.UserDataTrayDir);
        }

        public static bool DeleteFiles(TrayItem trayItem, bool recybleBin = true)
        {
            bool hasBackup;
            List<int> backupIndex;
            string[] filenames = trayItem.GetFiles(out hasBackup, out backupIndex);

            string[] deleteFiles;
            // Backup files are kept by skipping the positions listed in backupIndex. Example: four
            // files with backupIndex {1, 3} delete only files 0 and 2.
            if (hasBackup)
            {
                // The array is filled exactly when backupIndex holds distinct positions that lie
                // inside filenames.
                deleteFiles = new string[filenames.Length - backupIndex.Count];
                int index = 0;
                for (int i = 0; i < filenames.Length; i++)
                {
                    if (!backupIndex.Contains(i))
                        deleteFiles[index++] = filenames[i];
                }
            }
            else
                deleteFiles = filenames;

            return DeleteFiles(deleteFiles, recybleBin);
        }

        /// <summary>
        /// The result is whatever the recycle-bin move reports for the whole array.
        /// </summary>
        public static bool DeleteFiles(string[] filenames, bool recybleBin = true)
        {
            return FileOperations.MoveToRecycleBin(filenames);
        }
    }
}
