/*
 * Provides the handlers and actions of the tray item detail view: the creator link context menu,
 * editing an item's metadata in its tray file on disk, handing thumbnail replacement to the
 * sibling file list, and drawing game pack icons with hover tooltips. EditItem rereads the file
 * through Envelop and TrayMetadata, applies the dialog's values, writes a backup and then the
 * file, and mirrors the edits into the in-memory trayItem. The pack panel's Paint, MouseMove,
 * MouseLeave and timer Tick handlers share previousMouseIn and assume gamePacks and gamePackItems
 * line up by index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Sims4.GameInfos;
using Sims4.UserData;
using Sims4TrayImporter.Controls.Galleries;
using Sims4TrayImporter.Dialogs;
using Sims4TrayImporter.Imaging;
using SeldaZa;
using SeldaZa.Drawing;
using SeldaZa.Imaging;
using CultureInfo = System.Globalization.CultureInfo;
using Sims4.Data.Unsupported;
using DRASANEX.Sims4.Network.Exchange;
using IO = System.IO;
using Sims4TrayImporter.Classes;

namespace Sims4TrayImporter.Controls
{
    internal partial class GeneralView : UserControl, IUpdateLocale
    {
        private void creatorContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // One strip serves both the creator and the edited-by links, so SourceControl decides
            // whether the modifier or the creator name is used.
            ContextMenuStrip strip = sender as ContextMenuStrip;
            bool editedBy = strip.SourceControl == lnEditedBy;
            string name = (editedBy) ? trayItem.Metadata.ModifierName : trayItem.Metadata.CreatorName;
            // The strip is closed before acting, so it does not stay open over the search results,
            // the browser or a dialog.
            strip.Close();
            if (e.ClickedItem == miSearchCreatorLocal) {
                MainForm mainForm = ParentForm as MainForm;
                if (mainForm != null)
                    mainForm.SetSearchText(name);
            } else if (e.ClickedItem == miSearchCreatorOnline) {
                // The online search only runs when a gallery URL can be built; with
                // ThrowExceptionIfError a browser launch failure reaches the caller.
                if (HasGalleryUrl(trayItem, editedBy))
                    SeldaZa.IOShell.Browse.OpenUrl(BuildCreatorGalleryUrl(trayItem, editedBy, false), SeldaZa.IOShell.Browse.HandleError.ThrowExceptionIfError);
            } else if (e.ClickedItem == miCopyCreatorName) {
                Clipboard.SetText(name);
            }
        }
        
        internal void EditItem()
        {
            // A null RemoteId is replaced by sixteen zero bytes, so it counts as Guid.Empty and
            // skips this confirmation; any other id asks the user first.
            if (new Guid(trayItem.Metadata.RemoteId ?? new byte[16]) != Guid.Empty)
                if (MessageBox.Show(this, StringsLocale.DlgEdit_MsgSorry2, StringsLocale.DlgEdit_MsgSorry2_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

            // Metadata versions above 2525 also need explicit confirmation before editing goes
            // ahead.
            if ( trayItem.Metadata.Metadata.Version > 2525 )
                if (MessageBox.Show(this, StringsLocale.DlgEdit_Outdated_Message, StringsLocale.DlgEdit_Outdated_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                    return;

            // The dialog is filled from the in-memory metadata; its BP and RO values stay unset
            // unless those blocks exist.
            var dlg = new EditItemDialog();
            dlg.CreateBackup = true;
            dlg.ContentType = (Int32)trayItem.Metadata.Type;
            dlg.FileName = trayItem.FileName;
            dlg.ContentName = trayItem.Metadata.Name;
            dlg.ContentDescription = trayItem.Metadata.Description;
            // The stored hashtags are one comma-separated string; they are split here and joined
            // again with commas on save.
            dlg.ContentHashTags = trayItem.Metadata.Metadata.DescriptionHashtags.Split(',');
            dlg.HasCustomContent = trayItem.Metadata.Metadata.IsModdedContent;
            if (trayItem.Metadata.Metadata.BpMetadata != null)
            {
                dlg.ContentBPType = (Int32)trayItem.Metadata.Metadata.BpMetadata.VenueType;
                dlg.ContentBPBed = (Int32)trayItem.Metadata.Metadata.BpMetadata.NumBedrooms;
                dlg.ContentBPBath = (Int32)trayItem.Metadata.Metadata.BpMetadata.NumBathrooms;
                dlg.FrontSide = (Int32)trayItem.Metadata.Metadata.BpMetadata.FrontSide;
            }
            if (trayItem.Metadata.Metadata.RoMetadata != null)
                dlg.ContentROType = (Int32)trayItem.Metadata.Metadata.RoMetadata.RoomType;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                Boolean success = false;

                // Any exception in this block leaves success false, so the user gets the generic
                // error message and no partial-success message.
                try
                {
                    // load trayitem file
                    var env = new Envelop();

                    // load file
                    using (var trayStream = IO.File.OpenRead(dlg.FileName))
                        env.Load(trayStream);

                    // read metadata
                    DRASANEX.Sims4.Network.Exchange.TrayMetadata metadata;
                    // The metadata is parsed again from the file rather than taken from trayItem,
                    // so fields the dialog does not touch are written back as they are on disk.
                    using (var trayStream = env.GetStream())
                        metadata = new DRASANEX.Sims4.Network.Exchange.TrayMetadata(trayStream);

                    // set properties
                    metadata.Name = dlg.ContentName;
                    metadata.Description = dlg.ContentDescription;
                    metadata.Metadata.IsModdedContent = dlg.HasCustomContent;
                    metadata.Metadata.DescriptionHashtags = String.Join(",", dlg.ContentHashTags);

                    // The same edits go into trayItem so the view matches the file without a
                    // reload; hashtags are only written to the file copy.
                    trayItem.Metadata.Name = dlg.ContentName;
                    trayItem.Metadata.Description = dlg.ContentDescription;
                    trayItem.Metadata.Metadata.IsModdedContent = dlg.HasCustomContent;

                    if (metadata.Metadata.BpMetadata != null)
                    {
                        // The dialog's BP and RO values are nullable, and each is copied only when
                        // set and only when the file has that metadata block.
                        if (dlg.ContentBPType != null)
                        {
                            metadata.Metadata.BpMetadata.VenueType = (ulong)dlg.ContentBPType.Value;
                            // This assumes trayItem has a BpMetadata whenever the file does, since
                            // it is written without its own null check.
                            trayItem.Metadata.Metadata.BpMetadata.VenueType = (ulong)dlg.ContentBPType.Value;
                        }

                        if (dlg.ContentBPBed != null)
                        {
                            metadata.Metadata.BpMetadata.NumBedrooms = (uint)dlg.ContentBPBed.Value;
                            trayItem.Metadata.Metadata.BpMetadata.NumBedrooms = (uint)dlg.ContentBPBed.Value;
                        }

                        if (dlg.ContentBPBath != null)
                        {
                            metadata.Metadata.BpMetadata.NumBathrooms = (uint)dlg.ContentBPBath.Value;
                            trayItem.Metadata.Metadata.BpMetadata.NumBathrooms = (uint)dlg.ContentBPBath.Value;
                        }

                        if (dlg.FrontSide != null)
                        {
                            metadata.Metadata.BpMetadata.FrontSide = (uint)dlg.FrontSide.Value;
                            trayItem.Metadata.Metadata.BpMetadata.FrontSide = (uint)dlg.FrontSide.Value;
                        }
                    }

                    if (metadata.Metadata.RoMetadata != null)
                    {
                        if (dlg.ContentROType != null)
                        {
                            metadata.Metadata.RoMetadata.RoomType = (uint)dlg.ContentROType.Value;
                            trayItem.Metadata.Metadata.RoMetadata.RoomType = (uint)dlg.ContentROType.Value;
                        }
                    }
                        
                    // reserialize archive data
                    var dbpf = metadata.Serialize();

                    // restore archive data
                    env.SetData(dbpf);

                    // get last file write time
                    DateTime filetime = IO.File.GetLastWriteTime(dlg.FileName);

                    // create backup
                    if (!dlg.CreateBackup)
                        dlg.CreateBackup = true;

                    bool backupCreated = false;
                    string filename;
                    if (dlg.CreateBackup)
                    {
                        var trayPath = IO.Path.Combine(GameInstallation.UserDataDir, "Tray.Backup");
                        var backupfile = IO.Path.Combine(trayPath, IO.Path.GetFileName(dlg.FileName));
                        // An existing backup is never overwritten, so the first backup of a file
                        // remains even after repeated edits; both paths count as a backup made.
                        if (!IO.File.Exists(backupfile))
                        {
                            if (!IO.Directory.Exists(trayPath))
                                IO.Directory.CreateDirectory(trayPath);

                            IO.File.Copy(dlg.FileName, backupfile);
                            // The backup gets the original's timestamp, read before any write.
                            IO.File.SetLastWriteTime(backupfile, filetime);
                            backupCreated = true;
                        }
                        else
                        {
                            backupCreated = true;
                        }

                        filename = dlg.FileName;
                    }
                    else
                    {
                        filename = dlg.FileName;
                    }

                    // write archive file
                    using (IO.FileStream fs = IO.File.OpenWrite(filename))
                    {
                        env.Save(fs);
                        fs.Flush();
                        // OpenWrite does not truncate, so without SetLength a shorter new file
                        // would keep old trailing bytes; the length is set to the envelope's data
                        // length plus 8.
                        fs.SetLength(env.DataLength + 8);
                    }

                    // restore file datetime
                    IO.File.SetLastWriteTime(dlg.FileName, filetime);

                    if (backupCreated)
                    {
                        string backupDir;
                        try
                        {
                            // Only a short path is shown to the user, built from the names of the
                            // two directories above UserDataDir as GetDirectoryName returns them;
                            // with a trailing separator, C:\Docs\Game\ gives
                            // Docs\Game\Tray.Backup.
                            backupDir = IO.Path.Combine(IO.Path.GetFileName(IO.Path.GetDirectoryName(IO.Path.GetDirectoryName(GameInstallation.UserDataDir))), IO.Path.GetFileName(IO.Path.GetDirectoryName(GameInstallation.UserDataDir)), "Tray.Backup");
                        }
                        catch
                        {
                            // If building the short path throws, for example near a drive root,
                            // the full backup path is shown.
                            backupDir = IO.Path.Combine(GameInstallation.UserDataDir, "Tray.Backup");
                        }

                        // The most recently opened form owns the message box, so it appears on top
                        // of whatever window is current.
                        MessageBox.Show(Application.OpenForms[Application.OpenForms.Count - 1], String.Format(StringsLocale.DlgEdit_MsgDone, backupDir), StringsLocale.DlgEdit_MsgDone_Title);
                    }

                    success = true;
                }
                catch
                {
                }

                if (!success)
                    MessageBox.Show(Application.OpenForms[Application.OpenForms.Count - 1], StringsLocale.DlgEdit_MsgDoneError, StringsLocale.DlgEdit_MsgSorry_Title);
            }
        }
        
        internal void ReplaceItemImages()
        {
            // The file list is a sibling control found by name; if it is missing, nothing happens.
            FileView leftView = Parent.Controls.Find("fileView", false).FirstOrDefault() as FileView;
            if (leftView != null)
            {
                // The file list's selection is synced first, so the images are replaced on the
                // item shown here.
                if (leftView.SelectedItem != SelectedItem)
                    leftView.SelectedItem = SelectedItem;
                int selectedIndex = listViewAeroNew1.SelectedIndex;
                // With no thumbnail selected, the first one is used; with no thumbnails at all,
                // null is passed on.
                if (selectedIndex == -1)
                    selectedIndex = 0;
                if (thumbnails.Count > 0)
                {
                    ThumbnailItem thumbnailItem = thumbnails[selectedIndex];
                    leftView.ReplaceImages(thumbnailItem.FileName);
                }
                else
                {
                    leftView.ReplaceImages(null);
                }
            }
        }
        
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            if (gamePacks != null && gamePacks.Length != 0)
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                Size size = gamePackPanel.ClientSize;
                using (SolidBrush solidBrush = new SolidBrush(Color.WhiteSmoke))
                {
                    GraphicsPathUtils.FillRoundedRectangle(e.Graphics, solidBrush, new Rectangle(0, 0, size.Width, size.Height), 5, true);
                }
                // Icons are 24 pixels on a 25 pixel pitch, drawn top to bottom in columns that
                // start 2 pixels from the edge.
                int x = 2;
                int y = 2;
                for (int i = 0; i < gamePacks.Length; i++)
                {
                    // When the next icon would pass the bottom edge, a new column starts; with
                    // height 60, icons go at y 2 and 27, and the third moves to x 27.
                    if (y + 24 > size.Height)
                    {
                        y = 2;
                        x += 25;
                        if (size.Width < x + 26)
                        {
                            // If the new column does not fit, the panel is widened and painting
                            // stops, leaving the remaining icons undrawn in this pass; with x 27
                            // the width becomes 53, and x is updated too.
                            gamePackPanel.Width = x += 26;
                            return;
                        }
                    }
                    if (gamePacks[i].icon != null)
                        e.Graphics.DrawImage(gamePacks[i].icon, x, y, 24, 24);
                    y += 25;
                }
            }
        }
        
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            int index = -1;
            // Each item's bounds are hit-tested in order, and the hover flag is cleared on items
            // checked before a hit.
            for (int i = 0; i < gamePackItems.Length; i++)
            {
                if (gamePackItems[i].Bound.Contains(e.Location))
                {
                    // Moving onto a different icon hides the old tooltip and restarts timer2, so a
                    // tooltip only appears after the pointer rests on one icon.
                    if (previousMouseIn != i)
                    {
                        timer2.Stop();
                        if (previousMouseIn != -1)
                        {
                            toolTip3.Hide(gamePackPanel);
                            gamePackItems[previousMouseIn].ismouseover = false;
                        }
                        gamePackItems[i].ismouseover = true;
                        index = i;
                        timer2.Start();
                        break;
                    }
                    // Staying over the same icon returns early, so the running hover timer is not
                    // restarted.
                    return;
                }
                gamePackItems[i].ismouseover = false;
            }
            if (previousMouseIn != -1)
            {
                gamePackItems[previousMouseIn].ismouseover = false;
            }
            previousMouseIn = index;
            // Index -1 means the pointer is over no icon, so any pending or visible tooltip is
            // cancelled.
            if (index == -1)
            {
                timer2.Stop();
                toolTip3.Hide(gamePackPanel);
            }
        }
        
        private void panel1_MouseLeave(object sender, EventArgs e)
        {
            // Resetting to -1 makes the next MouseMove over any icon count as a new hover.
            previousMouseIn = -1;
            timer2.Stop();
            toolTip3.Hide(gamePackPanel);
        }
        
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Stop();
            // The tooltip shows that icon's pack title just above it, one font height plus 8
            // pixels higher, and relies on previousMouseIn still being a valid index when the
            // timer fires.
            toolTip3.Show(gamePacks[previousMouseIn].title, gamePackPanel, gamePackItems[previousMouseIn].x, gamePackItems[previousMouseIn].y - (Control.DefaultFont.Height + 8));
        }
        
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base class finishes
            // disposal either way.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
