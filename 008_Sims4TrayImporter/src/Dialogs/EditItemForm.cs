/*
 * Runs a modal editor for one item held by an EditItemDialog: its name, description and hashtags,
 * and, in advanced mode, bed and bath counts, front side and a custom-content flag. OnLoad fills
 * the controls from the dialog and only then sets _isLoaded, so those assignments never count as
 * user edits. After that, change handlers store DirtyState flags in each control's Tag and
 * recompute whether any registered, visible, enabled control is dirty; that result enables the
 * Save button. On Save, only controls that are dirty and still shown are copied back to the
 * dialog. Switching advanced mode on or off changes which controls are shown, and so also which
 * edits can be saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using SeldaZa.Windows.Forms;

using Sims4TrayImporter.Themes;

namespace Sims4TrayImporter.Dialogs
{
    /// <summary>
    /// Edits values held in an EditItemDialog and writes accepted changes back into that same
    /// object.
    /// </summary>
    internal class EditItemForm : Form
    {
        /// <summary>
        /// Source of the initial values and target of saved ones; the backup choice and
        /// advanced-mode setting are also stored here as they change.
        /// </summary>
        private EditItemDialog _dlg;

        /// <summary>
        /// Stays false until LoadItem has filled every control, so the change events raised during
        /// loading leave the dirty flags alone.
        /// </summary>
        private bool _isLoaded = false;
        /// <summary>
        /// Last result of CheckDirtyState; UpdateItemsNew writes nothing back while this is false.
        /// </summary>
        private bool _isDirty = false;

        /// <summary>
        /// Controls whose changes are tracked. An entry with a parent also depends on that parent
        /// being visible and enabled.
        /// </summary>
        private List<DirtyControl> _dirtyControls;

        #region Constructor

        public EditItemForm(EditItemDialog dialog)
        {
            _dlg = dialog;

            InitializeComponent();

            // Makes the instruction heading a third larger, e.g. a 9 pt font becomes about 12 pt,
            // keeping the family and style.
            lbInstruction.Font = new Font(lbInstruction.Font.FontFamily,
                lbInstruction.Font.Size * 1.33f, lbInstruction.Font.Style);

            // The last five entries are registered with layoutMisc as their parent. For saving,
            // they count only while layoutMisc is shown and enabled, i.e. in advanced mode.
            _dirtyControls = new List<DirtyControl>(new DirtyControl[] {
                new DirtyControl(textName),
                new DirtyControl(textDesc),
                new DirtyControl(textHashTags),
                new DirtyControl(choiceType, layoutMisc),
                new DirtyControl(editBathes, layoutMisc),
                new DirtyControl(editBeds, layoutMisc),
                new DirtyControl(choiceFrontSide, layoutMisc),
                new DirtyControl(checkHasCC, layoutMisc)
            });

            // Shows sides 1 to 4, but the stored FrontSide is the zero-based SelectedIndex, so
            // choosing "3" stores 2.
            choiceFrontSide.Items.AddRange(new object[] { 1, 2, 3, 4 });

            // These handlers, like the designer-wired ones, do nothing until _isLoaded is set.
            choiceFrontSide.SelectedIndexChanged += choiceFrontSide_SelectedIndexChanged;

            editBathes.ValueChanged += editBathes_ValueChanged;
            editBeds.ValueChanged += editBeds_ValueChanged;

            // Recolours only after every control exists, so the whole tree is covered.
            ControlColors.ReplaceAllControlsColors(this, true);
        }

        #endregion

        #region OnLoad & OnShown

        /// <summary>
        /// Localize must run before LoadItem, and LoadItem sets _isLoaded last, so any later change
        /// is treated as a user edit.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Localize();
            LoadItem();
        }

        /// <summary>
        /// The backup box is set after loading, so its handler writes the same value straight back
        /// to the dialog. A saved advanced mode is restored with nocheck, because show already
        /// equals UseAdvancedMode and would otherwise be skipped.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            checkCreateBackup.Checked = _dlg.CreateBackup;

            if (_dlg.UseAdvancedMode)
            {
                linkAdvanced.Checked = _dlg.UseAdvancedMode;

                ShowMoreEditable(true, true);
            }
        }

        #endregion

        /// <summary>
        /// Suspends every nested panel so that the many text changes cause a single relayout, then
        /// resumes them innermost first.
        /// </summary>
        private void Localize()
        {
            this.SuspendLayout();

            layoutRoot.SuspendLayout();
            layoutHeader.SuspendLayout();
            layoutCreators.SuspendLayout();
            layoutDetails.SuspendLayout();
            layoutMisc.SuspendLayout();
            layoutFooter.SuspendLayout();

            // 0. Main

            Text = string.Format(StringsLocale.DlgEdit_Caption, _dlg.ContentName);

            // 1. General

            // Header
            lbInstruction.Text = StringsLocale.DlgEdit_Header_Instruction;
            lbDescription.Text = StringsLocale.DlgEdit_Header_Description;

            lbNameTitle.Text = StringsLocale.Name;
            lbDescTitle.Text = StringsLocale.DlgEdit_Description;
            lbHashTagsTitle.Text = StringsLocale.DlgEdit_HashTags;

            lbCreatedByTitle.Text = StringsLocale.DlgEdit_CreatedBy;
            lbModifiedByTitle.Text = StringsLocale.DlgEdit_ModifiedBy;
            linkRemoveCreator.Text = StringsLocale.DlgEdit_RemoveCreator;
            // Both remove links use the same localized text.
            linkRemoveModifier.Text = StringsLocale.DlgEdit_RemoveCreator;
            btnSwitchCreators.Text = StringsLocale.DlgEdit_SwitchCreators;
            lbDisclaimer.Text = StringsLocale.DlgEdit_Disclaimer;

            // 2. Details

            lbDetailsTitle.Text = StringsLocale.DlgEdit_Details;

            lbType.Text = StringsLocale.Type;

            toolTip1.SetToolTip(imageBeds, StringsLocale.DlgEdit_Bedrooms);
            toolTip1.SetToolTip(imageBathes, StringsLocale.DlgEdit_Bathrooms);

            lbFrontSide.Text = StringsLocale.DlgEdit_FrontSide;

            // 3. Misc

            lbMiscTitle.Text = StringsLocale.DlgEdit_Misc;

            checkHasCC.Text = StringsLocale.DlgEdit_HasCC;
            checkHasCCImage.Text = StringsLocale.DlgEdit_HasCCImage;

            // * Footer
            linkAdvanced.Text = StringsLocale.Cmd_Advanced;
            linkHelp.Text = StringsLocale.Cmd_Help;
            checkCreateBackup.Text = StringsLocale.DlgEdit_Footer_Backup;

            btnOk.Text = StringsLocale.Dlg_BtnSave;
            btnCancel.Text = StringsLocale.Dlg_BtnCancel;

            layoutFooter.ResumeLayout();

            layoutMisc.ResumeLayout();
            layoutDetails.ResumeLayout();
            layoutCreators.ResumeLayout();
            layoutHeader.ResumeLayout();
            layoutRoot.ResumeLayout();

            this.ResumeLayout();
        }

        /// <summary>
        /// The values assigned here raise change events, but those events are ignored because
        /// _isLoaded is still false. The dialog's hashtags are joined with ", ", e.g. {"a","b"}
        /// becomes "a, b".
        /// </summary>
        private void LoadItem()
        {
            // 1. General
            textName.Text = _dlg.ContentName;
            textDesc.Text = _dlg.ContentDescription;
            textHashTags.Text = String.Join(", ", _dlg.ContentHashTags);

            // 2. Details
            if (_dlg.ContentType == 2)
            {
                editBeds.Value = _dlg.ContentBPBed.Value;
                editBathes.Value = _dlg.ContentBPBath.Value;

                // FrontSide is used directly as the list index, 0 to 3.
                choiceFrontSide.SelectedIndex = _dlg.FrontSide.Value;
            }

            checkHasCC.Checked = _dlg.HasCustomContent;
            // The box is enabled only when the item already has custom content, so the user can
            // clear the flag but never set it.
            checkHasCC.Enabled = _dlg.HasCustomContent;

            _isLoaded = true;
        }
        /// <summary>
        /// SetDirtyState recomputes from the controls and not from its argument, so this only
        /// refreshes _isDirty and the Save button.
        /// </summary>
        private void ResetDirtyState()
        {
            SetDirtyState(false);
        }
        private void SetDirtyState(bool state)
        {
            _isDirty = CheckDirtyState();

            btnOk.Enabled = _isDirty;
        }
        /// <summary>
        /// Re-evaluates every tracked control after one changes; Save stays enabled only while at
        /// least one of them is still dirty.
        /// </summary>
        private void ToggleDirtyState()
        {
            _isDirty = CheckDirtyState();

            btnOk.Enabled = _isDirty;
        }
        private bool CheckDirtyState()
        {
            return CheckDirtyStateNew();
        }

        /// <summary>
        /// Walks the registered controls in list order, skipping any that are disabled or hidden.
        /// As a side effect it clears JustModified flags, but it stops at the first dirty control,
        /// so later controls keep theirs. Example: textName with Tag Dirty|JustModified becomes
        /// Dirty, and the method returns true.
        /// </summary>
        private bool CheckDirtyStateNew()
        {
            foreach (var dc in _dirtyControls)
            {
                if (dc.Control.Enabled && dc.Control.Visible)
                {
                    DirtyState dirtyState;

                    // Comparing against a typed null is simply a test for a missing parent.
                    if ((null as Control) == dc.Parent)
                    {
                        // An untouched control has a null Tag, which is read as None.
                        dirtyState = (DirtyState)(dc.Control.Tag ?? DirtyState.None);

                        if ((dirtyState & DirtyState.JustModified) == DirtyState.JustModified)
                        {
                            dc.Control.Tag = dirtyState &= ~DirtyState.JustModified;
                        }

                        if ((dirtyState & DirtyState.Dirty) == DirtyState.Dirty)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        dirtyState = (DirtyState)(dc.Control.Tag ?? DirtyState.None);

                        if ((dirtyState & DirtyState.JustModified) == DirtyState.JustModified)
                        {
                            dc.Control.Tag = dirtyState &= ~DirtyState.JustModified;

                            // A control with a parent that was just modified is skipped for this
                            // pass after its flag is cleared; it counts as dirty on a later pass.
                            continue;
                        }
                        else if (dc.Parent.Enabled && dc.Parent.Visible && (dirtyState & DirtyState.Dirty) == DirtyState.Dirty)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Before loading completes every control reads as not just modified.
        /// </summary>
        private bool GetIsStateJustModified(Control control)
        {
            if (_isLoaded)
            {
                return ((DirtyState)(control.Tag ?? DirtyState.None) & DirtyState.JustModified) == DirtyState.JustModified;
            }
            else
            {
                return false;
            }
        }
        private void ClearStateJustModified(Control control)
        {
            if (_isLoaded)
            {
                DirtyState dirtyState = (DirtyState)(control.Tag ?? DirtyState.None);

                if ((dirtyState & DirtyState.JustModified) == DirtyState.JustModified)
                {
                    control.Tag = dirtyState & ~DirtyState.JustModified;
                }
            }
        }
        /// <summary>
        /// Sets or clears only the Dirty bit, keeping JustModified, and does nothing before loading
        /// completes.
        /// </summary>
        private void SetStateIsDirty(Control control, bool value)
        {
            if (_isLoaded)
            {
                DirtyState dirtyState = (DirtyState)(control.Tag ?? DirtyState.None);

                if (value)
                {
                    if ((dirtyState & DirtyState.Dirty) == DirtyState.None)
                    {
                        control.Tag = dirtyState |= DirtyState.Dirty;
                    }
                }
                else
                {
                    if ((dirtyState & DirtyState.Dirty) == DirtyState.Dirty)
                    {
                        control.Tag = dirtyState &= ~DirtyState.Dirty;
                    }
                }
            }

            return;
        }
        private bool GetStateIsDirty(Control control)
        {
            if (_isLoaded)
            {
                return ((DirtyState)(control.Tag ?? DirtyState.None) & DirtyState.Dirty) == DirtyState.Dirty;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Only records that text was typed. Whether the box is actually dirty is decided when it
        /// loses focus and is validated.
        /// </summary>
        private void textBoxes_TextChanged(object sender, EventArgs e)
        {
            if (_isLoaded)
            {
                var dirtyState = (DirtyState)((sender as TextBox).Tag ?? DirtyState.None);
                (sender as TextBox).Tag = dirtyState |= DirtyState.JustModified;
            }
        }
        /// <summary>
        /// Acts only if text was typed since the last check. Text that matches ContentName, or
        /// blank text against a blank or null name, counts as clean and clears JustModified. Any
        /// other difference marks the box dirty.
        /// </summary>
        private void textName_Validated(object sender, EventArgs e)
        {
            Control control = sender as Control;

            if (!GetIsStateJustModified(control))
            {
                return;
            }

            bool ignore = false;
            bool value = false;

            // An ordinal comparison, so "Abc" against "abc" counts as a change.
            if (control.Text != _dlg.ContentName)
            {
                value = true;

                if (String.IsNullOrWhiteSpace(control.Text) && String.IsNullOrWhiteSpace(_dlg.ContentName))
                {
                    ignore = true;
                    value = false;
                }
            }
            else
            {
                ignore = true;
            }

            if (ignore)
            {
                ClearStateJustModified(control);
            }

            SetStateIsDirty(control, value);
            ToggleDirtyState();
        }
        /// <summary>
        /// Same rules as the name box, compared against ContentDescription.
        /// </summary>
        private void textDesc_Validated(object sender, EventArgs e)
        {
            Control control = sender as Control;

            if (!GetIsStateJustModified(control))
            {
                return;
            }

            bool ignore = false;
            bool value = false;

            if (control.Text != _dlg.ContentDescription)
            {
                value = true;

                if (String.IsNullOrWhiteSpace(control.Text) && String.IsNullOrWhiteSpace(_dlg.ContentDescription))
                {
                    ignore = true;
                    value = false;
                }
            }
            else
            {
                ignore = true;
            }

            if (ignore)
            {
                ClearStateJustModified(control);
            }

            SetStateIsDirty(control, value);
            ToggleDirtyState();
        }
        private void textHashTags_Validated(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Decided immediately on every change, with no JustModified step. For example, moving from
        /// a stored 2 to 3 marks the field dirty, and moving back to 2 makes it clean again.
        /// </summary>
        private void editBeds_ValueChanged(object sender, EventArgs e)
        {
            if (_isLoaded)
            {
                SetStateIsDirty(editBeds, (int)editBeds.Value != _dlg.ContentBPBed.Value);
                ToggleDirtyState();
            }
        }
        private void editBathes_ValueChanged(object sender, EventArgs e)
        {
            if (_isLoaded)
            {
                SetStateIsDirty(editBathes, (int)editBathes.Value != _dlg.ContentBPBath.Value);
                ToggleDirtyState();
            }
        }

        /// <summary>
        /// Both misc checkboxes share this handler; only checkHasCC is compared with the dialog,
        /// and any other sender returns without re-evaluating.
        /// </summary>
        private void checkMisc_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoaded)
            {
                if (sender == checkHasCC)
                {
                    SetStateIsDirty(checkHasCC, checkHasCC.Checked != _dlg.HasCustomContent);
                }
                else
                {
                    return;
                }

                ToggleDirtyState();
            }
        }

        /// <summary>
        /// Toggles from the mode currently stored in the dialog.
        /// </summary>
        private void linkAdvanced_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowMoreEditable(!_dlg.UseAdvancedMode);
        }
        private void linkAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            ShowMoreEditable(linkAdvanced.Checked);
        }
        /// <summary>
        /// Does nothing unless the mode actually changes or nocheck is set. It records the height
        /// first because the form auto-sizes, then shows or hides the advanced panels. It also
        /// picks the type-2 detail controls by content type.
        /// </summary>
        private void ShowMoreEditable(bool show, bool nocheck = false)
        {
            if (nocheck || show != _dlg.UseAdvancedMode)
            {
                int h = Height;

                this.SuspendLayout();

                layoutRoot.SuspendLayout();
                layoutDetails.SuspendLayout();
                layoutMisc.SuspendLayout();

                _dlg.UseAdvancedMode = show;

                lbMiscTitle.Visible = show;

                // For types 1 and below the details panel keeps its current visibility, which the
                // designer leaves hidden.
                if (_dlg.ContentType > 1)
                {
                    layoutDetails.Visible = show;
                }

                layoutMisc.Visible = show;

                if (_dlg.ContentType == 2)
                {
                    try
                    {
                        // If the icons fail to load, the error is ignored and the controls are
                        // shown without images.
                        var res = Utility.GetManifestResources("Images",
                            "icons2_oreiller_gray.png", "icons2_toilet_gray.png");

                        imageBeds.Image = Image.FromStream(res[0]);
                        imageBathes.Image = Image.FromStream(res[1]);
                    }
                    catch
                    {
                        
                    }

                    imageBeds.Visible = true;
                    imageBathes.Visible = true;
                    editBeds.Visible = true;
                    editBathes.Visible = true;
                    lbFrontSide.Visible = true;
                    choiceFrontSide.Visible = true;
                }
                else
                {
                    imageBeds.Visible = false;
                    imageBathes.Visible = false;
                    editBeds.Visible = false;
                    editBathes.Visible = false;
                    lbFrontSide.Visible = false;
                    choiceFrontSide.Visible = false;
                }

                layoutMisc.ResumeLayout();
                layoutDetails.ResumeLayout();
                layoutRoot.ResumeLayout();

                this.ResumeLayout();


                int new_h = Height;
                // Keeps the form centred on its old position by moving it by half the height
                // change. For example, going from 300 to 400 moves Top up by 50 (integer
                // division).
                Top -= (new_h - h) / 2;
            }
        }

        /// <summary>
        /// btnOk carries DialogResult.OK, so the modal form closes after this handler has copied
        /// the values back.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            UpdateItems();
        }

        private void UpdateItems()
        {
            UpdateItemsNew();
        }

        /// <summary>
        /// Each field is copied only if CanUpdateItems accepts its control; bed, bath and
        /// front-side values are copied only for content type 2.
        /// </summary>
        private void UpdateItemsNew()
        {
            if (_isDirty)
            {
                if (CanUpdateItems(textName))
                {
                    _dlg.ContentName = textName.Text;
                }
                if (CanUpdateItems(textDesc))
                {
                    _dlg.ContentDescription = textDesc.Text;
                }
                if (CanUpdateItems(textHashTags))
                {
                    // Splits on commas and drops empty pieces without trimming them, e.g. "a,
                    // b,,c" becomes "a", " b", "c".
                    _dlg.ContentHashTags = (textHashTags.Text ?? "").Split(new char[] { ',' },
                        StringSplitOptions.RemoveEmptyEntries);
                }

                if (_dlg.ContentType == 2)
                {
                    if (CanUpdateItems(editBeds))
                    {
                        _dlg.ContentBPBed = (int)editBeds.Value;
                    }
                    if (CanUpdateItems(editBathes))
                    {
                        _dlg.ContentBPBath = (int)editBathes.Value;
                    }
                    if (CanUpdateItems(choiceFrontSide))
                    {
                        // No selection stores null instead of an index.
                        if (choiceFrontSide.SelectedIndex > -1)
                        {
                            _dlg.FrontSide = choiceFrontSide.SelectedIndex;
                        }
                        else
                        {
                            _dlg.FrontSide = null;
                        }
                    }
                }

                if (CanUpdateItems(checkHasCC))
                {
                    _dlg.HasCustomContent = checkHasCC.Checked;
                }
            }
        }

        /// <summary>
        /// A control qualifies only if it is registered, it and its parent are visible and enabled,
        /// and its Dirty bit is set. A dirty bed count is therefore dropped if advanced mode is
        /// collapsed before saving.
        /// </summary>
        private bool CanUpdateItems(Control control)
        {
            DirtyControl dirtyControl = _dirtyControls.FirstOrDefault(k => k.Control == control);
            return dirtyControl != null && dirtyControl.IsVisible && dirtyControl.IsEnabled && GetStateIsDirty(control);
        }
        /// <summary>
        /// Written straight to the dialog, outside dirty tracking, so it takes effect even if Save
        /// is never pressed.
        /// </summary>
        private void checkCreateBackup_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLoaded)
            {
                _dlg.CreateBackup = (sender as CheckBox).Checked;
            }
        }

        /// <summary>
        /// An index of 0 to 3 is dirty when it differs from the stored FrontSide, e.g. stored 1 and
        /// "3" chosen (index 2). No selection counts as a change when the stored value is not 0.
        /// </summary>
        private void choiceFrontSide_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isLoaded)
            {
                bool changed = false;

                if (choiceFrontSide.SelectedIndex > -1 && choiceFrontSide.SelectedIndex < 4)
                {
                    if (choiceFrontSide.SelectedIndex != _dlg.FrontSide.Value)
                        changed = true;
                }
                else if (choiceFrontSide.SelectedIndex == -1)
                {
                    if (_dlg.FrontSide.Value != 0)
                        changed = true;
                }

                SetStateIsDirty(choiceFrontSide, changed);
                ToggleDirtyState();
            }
        }

        #region Disposal

        /// <summary>
        /// The components container holds the tooltip created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. The advanced panels, the misc title and the bed and bath controls start
        /// hidden, and Save starts disabled. The creators panel starts both hidden and disabled.
        /// Enter maps to Save and Esc maps to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutRoot = new System.Windows.Forms.TableLayoutPanel();
            this.layoutFooter = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.checkCreateBackup = new System.Windows.Forms.CheckBox();
            this.linkHelp = new System.Windows.Forms.LinkLabel();
            this.linkAdvanced = new SeldaZa.Windows.Forms.ExpandButton();
            this.layoutMisc = new System.Windows.Forms.FlowLayoutPanel();
            this.checkHasCC = new System.Windows.Forms.CheckBox();
            this.checkHasCCImage = new System.Windows.Forms.CheckBox();
            this.lbMiscTitle = new System.Windows.Forms.Label();
            this.layoutDetails = new System.Windows.Forms.TableLayoutPanel();
            this.imageBeds = new Sims4TrayImporter.Controls.ImageBox();
            this.imageBathes = new Sims4TrayImporter.Controls.ImageBox();
            this.editBathes = new System.Windows.Forms.NumericUpDown();
            this.editBeds = new System.Windows.Forms.NumericUpDown();
            this.choiceType = new System.Windows.Forms.ComboBox();
            this.lbType = new System.Windows.Forms.Label();
            this.lbDetailsTitle = new System.Windows.Forms.Label();
            this.lbFrontSide = new System.Windows.Forms.Label();
            this.choiceFrontSide = new System.Windows.Forms.ComboBox();
            this.layoutCreators = new System.Windows.Forms.TableLayoutPanel();
            this.btnSwitchCreators = new System.Windows.Forms.Button();
            this.linkRemoveModifier = new System.Windows.Forms.LinkLabel();
            this.lbModifierName = new System.Windows.Forms.Label();
            this.lbModifiedByTitle = new System.Windows.Forms.Label();
            this.linkRemoveCreator = new System.Windows.Forms.LinkLabel();
            this.lbCreatorName = new System.Windows.Forms.Label();
            this.lbCreatedByTitle = new System.Windows.Forms.Label();
            this.lbDisclaimer = new System.Windows.Forms.Label();
            this.textHashTags = new System.Windows.Forms.TextBox();
            this.lbHashTagsTitle = new System.Windows.Forms.Label();
            this.textDesc = new System.Windows.Forms.TextBox();
            this.lbDescTitle = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.lbNameTitle = new System.Windows.Forms.Label();
            this.layoutHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lbDescription = new System.Windows.Forms.Label();
            this.lbInstruction = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.layoutRoot.SuspendLayout();
            this.layoutFooter.SuspendLayout();
            this.layoutMisc.SuspendLayout();
            this.layoutDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBeds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBathes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editBathes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editBeds)).BeginInit();
            this.layoutCreators.SuspendLayout();
            this.layoutHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutRoot
            // 
            this.layoutRoot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutRoot.AutoSize = true;
            this.layoutRoot.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutRoot.ColumnCount = 2;
            this.layoutRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutRoot.Controls.Add(this.layoutFooter, 0, 8);
            this.layoutRoot.Controls.Add(this.layoutMisc, 1, 7);
            this.layoutRoot.Controls.Add(this.lbMiscTitle, 0, 7);
            this.layoutRoot.Controls.Add(this.layoutDetails, 0, 5);
            this.layoutRoot.Controls.Add(this.layoutCreators, 0, 4);
            this.layoutRoot.Controls.Add(this.textHashTags, 1, 3);
            this.layoutRoot.Controls.Add(this.lbHashTagsTitle, 0, 3);
            this.layoutRoot.Controls.Add(this.textDesc, 1, 2);
            this.layoutRoot.Controls.Add(this.lbDescTitle, 0, 2);
            this.layoutRoot.Controls.Add(this.textName, 1, 1);
            this.layoutRoot.Controls.Add(this.lbNameTitle, 0, 1);
            this.layoutRoot.Controls.Add(this.layoutHeader, 0, 0);
            this.layoutRoot.Location = new System.Drawing.Point(9, 9);
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.RowCount = 9;
            this.layoutRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.layoutRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutRoot.Size = new System.Drawing.Size(466, 369);
            this.layoutRoot.TabIndex = 0;
            // 
            // layoutFooter
            // 
            this.layoutFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutFooter.AutoSize = true;
            this.layoutFooter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutFooter.ColumnCount = 6;
            this.layoutRoot.SetColumnSpan(this.layoutFooter, 2);
            this.layoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.layoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutFooter.Controls.Add(this.btnCancel, 5, 0);
            this.layoutFooter.Controls.Add(this.btnOk, 4, 0);
            this.layoutFooter.Controls.Add(this.checkCreateBackup, 3, 0);
            this.layoutFooter.Controls.Add(this.linkHelp, 1, 0);
            this.layoutFooter.Controls.Add(this.linkAdvanced, 0, 0);
            this.layoutFooter.Location = new System.Drawing.Point(0, 338);
            this.layoutFooter.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.layoutFooter.Name = "layoutFooter";
            this.layoutFooter.RowCount = 1;
            this.layoutFooter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutFooter.Size = new System.Drawing.Size(466, 31);
            this.layoutFooter.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(383, 3);
            this.btnCancel.MinimumSize = new System.Drawing.Size(80, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(297, 3);
            this.btnOk.MinimumSize = new System.Drawing.Size(80, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Save";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // checkCreateBackup
            // 
            this.checkCreateBackup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkCreateBackup.AutoSize = true;
            this.checkCreateBackup.Location = new System.Drawing.Point(129, 8);
            this.checkCreateBackup.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.checkCreateBackup.Name = "checkCreateBackup";
            this.checkCreateBackup.Size = new System.Drawing.Size(97, 17);
            this.checkCreateBackup.TabIndex = 4;
            this.checkCreateBackup.Text = "Create Backup";
            this.checkCreateBackup.UseVisualStyleBackColor = true;
            this.checkCreateBackup.CheckedChanged += new System.EventHandler(this.checkCreateBackup_CheckedChanged);
            // 
            // linkHelp
            // 
            this.linkHelp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.linkHelp.AutoSize = true;
            this.linkHelp.Enabled = false;
            this.linkHelp.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkHelp.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkHelp.Location = new System.Drawing.Point(84, 9);
            this.linkHelp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.linkHelp.Name = "linkHelp";
            this.linkHelp.Size = new System.Drawing.Size(29, 13);
            this.linkHelp.TabIndex = 3;
            this.linkHelp.TabStop = true;
            this.linkHelp.Text = "Help";
            // 
            // linkAdvanced
            // 
            this.linkAdvanced.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.linkAdvanced.AutoSize = true;
            this.linkAdvanced.Location = new System.Drawing.Point(3, 6);
            this.linkAdvanced.Margin = new System.Windows.Forms.Padding(3, 2, 3, 4);
            this.linkAdvanced.Name = "linkAdvanced";
            this.linkAdvanced.Size = new System.Drawing.Size(82, 20);
            this.linkAdvanced.TabIndex = 2;
            this.linkAdvanced.Text = "Advanced";
            this.linkAdvanced.CheckedChanged += new System.EventHandler(this.linkAdvanced_CheckedChanged);
            // 
            // layoutMisc
            // 
            this.layoutMisc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutMisc.AutoSize = true;
            this.layoutMisc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutMisc.Controls.Add(this.checkHasCC);
            this.layoutMisc.Controls.Add(this.checkHasCCImage);
            this.layoutMisc.Location = new System.Drawing.Point(76, 305);
            this.layoutMisc.Margin = new System.Windows.Forms.Padding(0);
            this.layoutMisc.Name = "layoutMisc";
            this.layoutMisc.Size = new System.Drawing.Size(390, 23);
            this.layoutMisc.TabIndex = 9;
            this.layoutMisc.Visible = false;
            // 
            // checkHasCC
            // 
            this.checkHasCC.AutoSize = true;
            this.checkHasCC.Enabled = false;
            this.checkHasCC.Location = new System.Drawing.Point(3, 3);
            this.checkHasCC.Name = "checkHasCC";
            this.checkHasCC.Size = new System.Drawing.Size(127, 17);
            this.checkHasCC.TabIndex = 0;
            this.checkHasCC.Text = "Has Modded Content";
            this.checkHasCC.UseVisualStyleBackColor = true;
            this.checkHasCC.CheckedChanged += new System.EventHandler(this.checkMisc_CheckedChanged);
            // 
            // checkHasCCImage
            // 
            this.checkHasCCImage.AutoSize = true;
            this.checkHasCCImage.Enabled = false;
            this.checkHasCCImage.Location = new System.Drawing.Point(136, 3);
            this.checkHasCCImage.Name = "checkHasCCImage";
            this.checkHasCCImage.Size = new System.Drawing.Size(159, 17);
            this.checkHasCCImage.TabIndex = 1;
            this.checkHasCCImage.Text = "Has Image Modded Content";
            this.checkHasCCImage.UseVisualStyleBackColor = true;
            this.checkHasCCImage.CheckedChanged += new System.EventHandler(this.checkMisc_CheckedChanged);
            // 
            // lbMiscTitle
            // 
            this.lbMiscTitle.AutoSize = true;
            this.lbMiscTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbMiscTitle.Location = new System.Drawing.Point(3, 309);
            this.lbMiscTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbMiscTitle.MinimumSize = new System.Drawing.Size(70, 0);
            this.lbMiscTitle.Name = "lbMiscTitle";
            this.lbMiscTitle.Size = new System.Drawing.Size(70, 13);
            this.lbMiscTitle.TabIndex = 8;
            this.lbMiscTitle.Text = "Misc";
            this.lbMiscTitle.Visible = false;
            // 
            // layoutDetails
            // 
            this.layoutDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutDetails.AutoSize = true;
            this.layoutDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutDetails.ColumnCount = 8;
            this.layoutRoot.SetColumnSpan(this.layoutDetails, 2);
            this.layoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.layoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.layoutDetails.Controls.Add(this.imageBeds, 1, 1);
            this.layoutDetails.Controls.Add(this.imageBathes, 3, 1);
            this.layoutDetails.Controls.Add(this.editBathes, 4, 1);
            this.layoutDetails.Controls.Add(this.editBeds, 2, 1);
            this.layoutDetails.Controls.Add(this.choiceType, 2, 0);
            this.layoutDetails.Controls.Add(this.lbType, 1, 0);
            this.layoutDetails.Controls.Add(this.lbDetailsTitle, 0, 0);
            this.layoutDetails.Controls.Add(this.lbFrontSide, 6, 0);
            this.layoutDetails.Controls.Add(this.choiceFrontSide, 7, 0);
            this.layoutDetails.Location = new System.Drawing.Point(0, 244);
            this.layoutDetails.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.layoutDetails.Name = "layoutDetails";
            this.layoutDetails.RowCount = 2;
            this.layoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutDetails.Size = new System.Drawing.Size(466, 53);
            this.layoutDetails.TabIndex = 10;
            this.layoutDetails.Visible = false;
            // 
            // imageBeds
            // 
            this.imageBeds.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.imageBeds.Location = new System.Drawing.Point(87, 30);
            this.imageBeds.Name = "imageBeds";
            this.imageBeds.Size = new System.Drawing.Size(20, 20);
            this.imageBeds.TabIndex = 1;
            this.imageBeds.TabStop = false;
            this.toolTip1.SetToolTip(this.imageBeds, "Bedrooms");
            this.imageBeds.Visible = false;
            // 
            // imageBathes
            // 
            this.imageBathes.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.imageBathes.Location = new System.Drawing.Point(179, 30);
            this.imageBathes.Name = "imageBathes";
            this.imageBathes.Size = new System.Drawing.Size(20, 20);
            this.imageBathes.TabIndex = 2;
            this.imageBathes.TabStop = false;
            this.toolTip1.SetToolTip(this.imageBathes, "Bathrooms");
            this.imageBathes.Visible = false;
            // 
            // editBathes
            // 
            this.editBathes.Location = new System.Drawing.Point(205, 30);
            this.editBathes.Name = "editBathes";
            this.editBathes.Size = new System.Drawing.Size(60, 20);
            this.editBathes.TabIndex = 8;
            this.editBathes.Visible = false;
            // 
            // editBeds
            // 
            this.editBeds.Location = new System.Drawing.Point(113, 30);
            this.editBeds.Name = "editBeds";
            this.editBeds.Size = new System.Drawing.Size(60, 20);
            this.editBeds.TabIndex = 7;
            this.editBeds.Visible = false;
            // 
            // choiceType
            // 
            this.choiceType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutDetails.SetColumnSpan(this.choiceType, 3);
            this.choiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.choiceType.Enabled = false;
            this.choiceType.FormattingEnabled = true;
            this.choiceType.Location = new System.Drawing.Point(113, 3);
            this.choiceType.Name = "choiceType";
            this.choiceType.Size = new System.Drawing.Size(152, 21);
            this.choiceType.TabIndex = 0;
            // 
            // lbType
            // 
            this.lbType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbType.AutoSize = true;
            this.lbType.Location = new System.Drawing.Point(76, 7);
            this.lbType.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(31, 13);
            this.lbType.TabIndex = 6;
            this.lbType.Text = "Type";
            // 
            // lbDetailsTitle
            // 
            this.lbDetailsTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDetailsTitle.AutoSize = true;
            this.lbDetailsTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbDetailsTitle.Location = new System.Drawing.Point(3, 7);
            this.lbDetailsTitle.MinimumSize = new System.Drawing.Size(70, 0);
            this.lbDetailsTitle.Name = "lbDetailsTitle";
            this.lbDetailsTitle.Size = new System.Drawing.Size(70, 13);
            this.lbDetailsTitle.TabIndex = 3;
            this.lbDetailsTitle.Text = "Details";
            // 
            // lbFrontSide
            // 
            this.lbFrontSide.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbFrontSide.AutoSize = true;
            this.lbFrontSide.Location = new System.Drawing.Point(277, 7);
            this.lbFrontSide.Name = "lbFrontSide";
            this.lbFrontSide.Size = new System.Drawing.Size(50, 13);
            this.lbFrontSide.TabIndex = 9;
            this.lbFrontSide.Text = "Font side";
            this.lbFrontSide.Visible = false;
            // 
            // choiceFrontSide
            // 
            this.choiceFrontSide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.choiceFrontSide.FormattingEnabled = true;
            this.choiceFrontSide.Location = new System.Drawing.Point(333, 3);
            this.choiceFrontSide.Name = "choiceFrontSide";
            this.choiceFrontSide.Size = new System.Drawing.Size(69, 21);
            this.choiceFrontSide.TabIndex = 10;
            this.choiceFrontSide.Visible = false;
            // 
            // layoutCreators
            // 
            this.layoutCreators.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutCreators.AutoSize = true;
            this.layoutCreators.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutCreators.ColumnCount = 4;
            this.layoutRoot.SetColumnSpan(this.layoutCreators, 2);
            this.layoutCreators.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutCreators.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutCreators.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutCreators.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutCreators.Controls.Add(this.btnSwitchCreators, 3, 0);
            this.layoutCreators.Controls.Add(this.linkRemoveModifier, 2, 1);
            this.layoutCreators.Controls.Add(this.lbModifierName, 1, 1);
            this.layoutCreators.Controls.Add(this.lbModifiedByTitle, 0, 1);
            this.layoutCreators.Controls.Add(this.linkRemoveCreator, 2, 0);
            this.layoutCreators.Controls.Add(this.lbCreatorName, 1, 0);
            this.layoutCreators.Controls.Add(this.lbCreatedByTitle, 0, 0);
            this.layoutCreators.Controls.Add(this.lbDisclaimer, 1, 2);
            this.layoutCreators.Enabled = false;
            this.layoutCreators.Location = new System.Drawing.Point(0, 170);
            this.layoutCreators.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.layoutCreators.Name = "layoutCreators";
            this.layoutCreators.RowCount = 3;
            this.layoutCreators.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.layoutCreators.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.layoutCreators.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.layoutCreators.Size = new System.Drawing.Size(466, 66);
            this.layoutCreators.TabIndex = 7;
            this.layoutCreators.Visible = false;
            // 
            // btnSwitchCreators
            // 
            this.btnSwitchCreators.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSwitchCreators.Enabled = false;
            this.btnSwitchCreators.Location = new System.Drawing.Point(388, 3);
            this.btnSwitchCreators.Name = "btnSwitchCreators";
            this.layoutCreators.SetRowSpan(this.btnSwitchCreators, 2);
            this.btnSwitchCreators.Size = new System.Drawing.Size(75, 40);
            this.btnSwitchCreators.TabIndex = 6;
            this.btnSwitchCreators.Text = "Switch";
            this.btnSwitchCreators.UseVisualStyleBackColor = true;
            // 
            // linkRemoveModifier
            // 
            this.linkRemoveModifier.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.linkRemoveModifier.AutoSize = true;
            this.linkRemoveModifier.DisabledLinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkRemoveModifier.Enabled = false;
            this.linkRemoveModifier.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.linkRemoveModifier.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkRemoveModifier.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkRemoveModifier.Location = new System.Drawing.Point(335, 28);
            this.linkRemoveModifier.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.linkRemoveModifier.Name = "linkRemoveModifier";
            this.linkRemoveModifier.Size = new System.Drawing.Size(47, 13);
            this.linkRemoveModifier.TabIndex = 5;
            this.linkRemoveModifier.TabStop = true;
            this.linkRemoveModifier.Text = "Remove";
            this.linkRemoveModifier.VisitedLinkColor = System.Drawing.SystemColors.HotTrack;
            // 
            // lbModifierName
            // 
            this.lbModifierName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbModifierName.AutoSize = true;
            this.lbModifierName.Location = new System.Drawing.Point(79, 28);
            this.lbModifierName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbModifierName.Name = "lbModifierName";
            this.lbModifierName.Size = new System.Drawing.Size(13, 13);
            this.lbModifierName.TabIndex = 4;
            this.lbModifierName.Text = "--";
            // 
            // lbModifiedByTitle
            // 
            this.lbModifiedByTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbModifiedByTitle.AutoSize = true;
            this.lbModifiedByTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbModifiedByTitle.Location = new System.Drawing.Point(3, 28);
            this.lbModifiedByTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbModifiedByTitle.MinimumSize = new System.Drawing.Size(70, 0);
            this.lbModifiedByTitle.Name = "lbModifiedByTitle";
            this.lbModifiedByTitle.Size = new System.Drawing.Size(70, 13);
            this.lbModifiedByTitle.TabIndex = 3;
            this.lbModifiedByTitle.Text = "Modified by";
            // 
            // linkRemoveCreator
            // 
            this.linkRemoveCreator.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.linkRemoveCreator.AutoSize = true;
            this.linkRemoveCreator.DisabledLinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkRemoveCreator.Enabled = false;
            this.linkRemoveCreator.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.linkRemoveCreator.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkRemoveCreator.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkRemoveCreator.Location = new System.Drawing.Point(335, 5);
            this.linkRemoveCreator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.linkRemoveCreator.Name = "linkRemoveCreator";
            this.linkRemoveCreator.Size = new System.Drawing.Size(47, 13);
            this.linkRemoveCreator.TabIndex = 2;
            this.linkRemoveCreator.TabStop = true;
            this.linkRemoveCreator.Text = "Remove";
            this.linkRemoveCreator.VisitedLinkColor = System.Drawing.SystemColors.HotTrack;
            // 
            // lbCreatorName
            // 
            this.lbCreatorName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCreatorName.AutoSize = true;
            this.lbCreatorName.Location = new System.Drawing.Point(79, 5);
            this.lbCreatorName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbCreatorName.Name = "lbCreatorName";
            this.lbCreatorName.Size = new System.Drawing.Size(13, 13);
            this.lbCreatorName.TabIndex = 1;
            this.lbCreatorName.Text = "--";
            // 
            // lbCreatedByTitle
            // 
            this.lbCreatedByTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCreatedByTitle.AutoSize = true;
            this.lbCreatedByTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbCreatedByTitle.Location = new System.Drawing.Point(3, 5);
            this.lbCreatedByTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbCreatedByTitle.MinimumSize = new System.Drawing.Size(70, 0);
            this.lbCreatedByTitle.Name = "lbCreatedByTitle";
            this.lbCreatedByTitle.Size = new System.Drawing.Size(70, 13);
            this.lbCreatedByTitle.TabIndex = 0;
            this.lbCreatedByTitle.Text = "Created by";
            // 
            // lbDisclaimer
            // 
            this.lbDisclaimer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDisclaimer.AutoSize = true;
            this.layoutCreators.SetColumnSpan(this.lbDisclaimer, 3);
            this.lbDisclaimer.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lbDisclaimer.Location = new System.Drawing.Point(79, 49);
            this.lbDisclaimer.Name = "lbDisclaimer";
            this.lbDisclaimer.Size = new System.Drawing.Size(384, 13);
            this.lbDisclaimer.TabIndex = 7;
            this.lbDisclaimer.Text = "*Experimental";
            // 
            // textHashTags
            // 
            this.textHashTags.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textHashTags.Location = new System.Drawing.Point(79, 139);
            this.textHashTags.Name = "textHashTags";
            this.textHashTags.Size = new System.Drawing.Size(384, 20);
            this.textHashTags.TabIndex = 6;
            this.textHashTags.WordWrap = false;
            this.textHashTags.TextChanged += new System.EventHandler(this.textBoxes_TextChanged);
            this.textHashTags.Validated += new System.EventHandler(this.textHashTags_Validated);
            // 
            // lbHashTagsTitle
            // 
            this.lbHashTagsTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbHashTagsTitle.AutoSize = true;
            this.lbHashTagsTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbHashTagsTitle.Location = new System.Drawing.Point(3, 142);
            this.lbHashTagsTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbHashTagsTitle.MinimumSize = new System.Drawing.Size(70, 0);
            this.lbHashTagsTitle.Name = "lbHashTagsTitle";
            this.lbHashTagsTitle.Size = new System.Drawing.Size(70, 13);
            this.lbHashTagsTitle.TabIndex = 5;
            this.lbHashTagsTitle.Text = "HashTags";
            // 
            // textDesc
            // 
            this.textDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textDesc.Location = new System.Drawing.Point(79, 73);
            this.textDesc.Multiline = true;
            this.textDesc.Name = "textDesc";
            this.textDesc.Size = new System.Drawing.Size(384, 60);
            this.textDesc.TabIndex = 4;
            this.textDesc.TextChanged += new System.EventHandler(this.textBoxes_TextChanged);
            this.textDesc.Validated += new System.EventHandler(this.textDesc_Validated);
            // 
            // lbDescTitle
            // 
            this.lbDescTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbDescTitle.AutoSize = true;
            this.lbDescTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbDescTitle.Location = new System.Drawing.Point(3, 96);
            this.lbDescTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbDescTitle.MinimumSize = new System.Drawing.Size(70, 0);
            this.lbDescTitle.Name = "lbDescTitle";
            this.lbDescTitle.Size = new System.Drawing.Size(70, 13);
            this.lbDescTitle.TabIndex = 3;
            this.lbDescTitle.Text = "Description";
            // 
            // textName
            // 
            this.textName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textName.Location = new System.Drawing.Point(79, 47);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(384, 20);
            this.textName.TabIndex = 2;
            this.textName.TextChanged += new System.EventHandler(this.textBoxes_TextChanged);
            this.textName.Validated += new System.EventHandler(this.textName_Validated);
            // 
            // lbNameTitle
            // 
            this.lbNameTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbNameTitle.AutoSize = true;
            this.lbNameTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbNameTitle.Location = new System.Drawing.Point(3, 50);
            this.lbNameTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbNameTitle.MinimumSize = new System.Drawing.Size(70, 0);
            this.lbNameTitle.Name = "lbNameTitle";
            this.lbNameTitle.Size = new System.Drawing.Size(70, 13);
            this.lbNameTitle.TabIndex = 1;
            this.lbNameTitle.Text = "Name";
            // 
            // layoutHeader
            // 
            this.layoutHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutHeader.AutoSize = true;
            this.layoutHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutHeader.ColumnCount = 1;
            this.layoutRoot.SetColumnSpan(this.layoutHeader, 2);
            this.layoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutHeader.Controls.Add(this.lbDescription, 0, 1);
            this.layoutHeader.Controls.Add(this.lbInstruction, 0, 0);
            this.layoutHeader.Location = new System.Drawing.Point(0, 0);
            this.layoutHeader.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.layoutHeader.Name = "layoutHeader";
            this.layoutHeader.RowCount = 2;
            this.layoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutHeader.Size = new System.Drawing.Size(466, 38);
            this.layoutHeader.TabIndex = 0;
            // 
            // lbDescription
            // 
            this.lbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDescription.AutoSize = true;
            this.lbDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbDescription.Location = new System.Drawing.Point(3, 19);
            this.lbDescription.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(460, 13);
            this.lbDescription.TabIndex = 1;
            this.lbDescription.Text = "Edit item Name, Description et HashTags. Click on \"Advanced\" for more options.";
            // 
            // lbInstruction
            // 
            this.lbInstruction.AutoSize = true;
            this.lbInstruction.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbInstruction.Location = new System.Drawing.Point(3, 0);
            this.lbInstruction.Name = "lbInstruction";
            this.lbInstruction.Size = new System.Drawing.Size(25, 13);
            this.lbInstruction.TabIndex = 0;
            this.lbInstruction.Text = "Edit";
            // 
            // EditItemForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 381);
            this.Controls.Add(this.layoutRoot);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 39);
            this.Name = "EditItemForm";
            this.Padding = new System.Windows.Forms.Padding(6, 6, 6, 3);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit";
            this.layoutRoot.ResumeLayout(false);
            this.layoutRoot.PerformLayout();
            this.layoutFooter.ResumeLayout(false);
            this.layoutFooter.PerformLayout();
            this.layoutMisc.ResumeLayout(false);
            this.layoutMisc.PerformLayout();
            this.layoutDetails.ResumeLayout(false);
            this.layoutDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBeds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBathes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editBathes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editBeds)).EndInit();
            this.layoutCreators.ResumeLayout(false);
            this.layoutCreators.PerformLayout();
            this.layoutHeader.ResumeLayout(false);
            this.layoutHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Controls declaration

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel layoutRoot;
        private System.Windows.Forms.Label lbNameTitle;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.Label lbDescTitle;
        private System.Windows.Forms.TextBox textDesc;
        private System.Windows.Forms.Label lbHashTagsTitle;
        private System.Windows.Forms.TextBox textHashTags;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TableLayoutPanel layoutCreators;
        private System.Windows.Forms.Label lbCreatedByTitle;
        private System.Windows.Forms.Label lbCreatorName;
        private System.Windows.Forms.Label lbModifiedByTitle;
        private System.Windows.Forms.Label lbModifierName;
        private System.Windows.Forms.LinkLabel linkRemoveCreator;
        private System.Windows.Forms.LinkLabel linkRemoveModifier;
        private System.Windows.Forms.Button btnSwitchCreators;
        private System.Windows.Forms.FlowLayoutPanel layoutMisc;
        private System.Windows.Forms.CheckBox checkHasCC;
        private System.Windows.Forms.Label lbMiscTitle;
        private System.Windows.Forms.LinkLabel linkHelp;
        private System.Windows.Forms.TableLayoutPanel layoutFooter;
        private ExpandButton linkAdvanced;
        private System.Windows.Forms.TableLayoutPanel layoutHeader;
        private System.Windows.Forms.Label lbInstruction;
        private System.Windows.Forms.Label lbDescription;
        private System.Windows.Forms.TableLayoutPanel layoutDetails;
        private System.Windows.Forms.ComboBox choiceType;
        private Sims4TrayImporter.Controls.ImageBox imageBeds;
        private Sims4TrayImporter.Controls.ImageBox imageBathes;
        private System.Windows.Forms.Label lbDetailsTitle;
        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.NumericUpDown editBeds;
        private System.Windows.Forms.NumericUpDown editBathes;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox checkCreateBackup;
        private System.Windows.Forms.Label lbDisclaimer;
        private System.Windows.Forms.CheckBox checkHasCCImage;
        private System.Windows.Forms.Label lbFrontSide;
        private System.Windows.Forms.ComboBox choiceFrontSide;

        /// <summary>
        /// Pairs a tracked control with an optional parent. Its IsEnabled and IsVisible are false
        /// when the parent is disabled or hidden, and otherwise follow the control itself.
        /// </summary>
        private class DirtyControl
        {
            private Control _control;
            private Control _parent;

            public DirtyControl(Control control)
            {
                _control = control;
            }
            public DirtyControl(Control control, Control parent)
            {
                _control = control;
                _parent = parent;
            }

            public Control Control
            {
                get
                {
                    return _control;
                }
            }
            public Control Parent
            {
                get
                {
                    return _parent;
                }
            }

            public bool IsEnabled
            {
                get
                {
                    if ((null as Control) != _parent && !_parent.Enabled)
                    {
                        return false;
                    }
                    return _control.Enabled;
                }
            }
            public bool IsVisible
            {
                get
                {
                    if ((null as Control) != _parent && !_parent.Visible)
                    {
                        return false;
                    }
                    return _control.Visible;
                }
            }
        }

        /// <summary>
        /// Flags stored in a control's Tag. Dirty means the value differs from the dialog;
        /// JustModified means text was typed since the last check. Both can be set at once (value
        /// 3).
        /// </summary>
        [Flags]
        private enum DirtyState
        {
            None = 0x0000,
            Dirty = 0x0001,
            JustModified = 0x0002
        }

        #endregion

    }
}
