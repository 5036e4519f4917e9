/*
 * Configures settings-form controls, their nesting and handlers from localized resources.
 */
namespace Maple
{
    public partial class SettingsForm : System.Windows.Forms.Form
    {
#region Winforms Designer generated code

/// <summary>
/// Each value is read by its "controlName.Property" resource key.
/// </summary>
private void InitializeComponentPart3()
{
    System.Resources.ResourceManager Rm = new System.Resources.ResourceManager(typeof(SettingsForm));
    this.gbReviewActivity.AccessibleDescription = Rm.GetString("gbReviewActivity.AccessibleDescription");
    this.gbReviewActivity.AccessibleName = Rm.GetString("gbReviewActivity.AccessibleName");
    this.gbReviewActivity.Anchor = (System.Windows.Forms.AnchorStyles)(Rm.GetObject("gbReviewActivity.Anchor"));
    this.gbReviewActivity.BackgroundImage = (System.Drawing.Image)(Rm.GetObject("gbReviewActivity.BackgroundImage"));
    this.gbReviewActivity.Controls.Add(this.chkReviewAfterTaskTree);
    this.gbReviewActivity.Controls.Add(this.chkReviewAfterSysTray);
    this.gbReviewActivity.Controls.Add(this.chkReviewAfterJobPad);
    this.gbReviewActivity.Controls.Add(this.lblReviewActDesc);
    this.gbReviewActivity.Dock = (System.Windows.Forms.DockStyle)(Rm.GetObject("gbReviewActivity.Dock"));
    this.gbReviewActivity.Enabled = ((bool)(Rm.GetObject("gbReviewActivity.Enabled")));
    this.settingsError.SetError(this.gbReviewActivity, Rm.GetString("gbReviewActivity.Error"));
    this.gbReviewActivity.FlatStyle = System.Windows.Forms.FlatStyle.System;
    this.gbReviewActivity.Font = (System.Drawing.Font)(Rm.GetObject("gbReviewActivity.Font"));
    this.settingsError.SetIconAlignment(this.gbReviewActivity, (System.Windows.Forms.ErrorIconAlignment)(Rm.GetObject("gbReviewActivity.IconAlignment")));
    this.settingsError.SetIconPadding(this.gbReviewActivity, ((int)(Rm.GetObject("gbReviewActivity.IconPadding"))));
    this.gbReviewActivity.ImeMode = (System.Windows.Forms.ImeMode)(Rm.GetObject("gbReviewActivity.ImeMode"));
    this.gbReviewActivity.Location = (System.Drawing.Point)(Rm.GetObject("gbReviewActivity.Location"));
    this.gbReviewActivity.Name = "gbReviewActivity";
    this.gbReviewActivity.RightToLeft = (System.Windows.Forms.RightToLeft)(Rm.GetObject("gbReviewActivity.RightToLeft"));
    this.gbReviewActivity.Size = (System.Drawing.Size)(Rm.GetObject("gbReviewActivity.Size"));
    this.gbReviewActivity.TabIndex = ((int)(Rm.GetObject("gbReviewActivity.TabIndex")));
    this.gbReviewActivity.TabStop = false;
    this.gbReviewActivity.Text = Rm.GetString("gbReviewActivity.Text");
    this.gbReviewActivity.Visible = ((bool)(Rm.GetObject("gbReviewActivity.Visible")));
    //
    // chkReviewAfterTaskTree
    //
    this.chkReviewAfterTaskTree.AccessibleDescription = Rm.GetString("chkReviewAfterTaskTree.AccessibleDescription");
    this.chkReviewAfterTaskTree.AccessibleName = Rm.GetString("chkReviewAfterTaskTree.AccessibleName");
    this.chkReviewAfterTaskTree.Anchor = (System.Windows.Forms.AnchorStyles)(Rm.GetObject("chkReviewAfterTaskTree.Anchor"));
    this.chkReviewAfterTaskTree.Appearance = (System.Windows.Forms.Appearance)(Rm.GetObject("chkReviewAfterTaskTree.Appearance"));
    this.chkReviewAfterTaskTree.BackgroundImage = (System.Drawing.Image)(Rm.GetObject("chkReviewAfterTaskTree.BackgroundImage"));
    this.chkReviewAfterTaskTree.CheckAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("chkReviewAfterTaskTree.CheckAlign"));
    this.chkReviewAfterTaskTree.Dock = (System.Windows.Forms.DockStyle)(Rm.GetObject("chkReviewAfterTaskTree.Dock"));
    this.chkReviewAfterTaskTree.Enabled = ((bool)(Rm.GetObject("chkReviewAfterTaskTree.Enabled")));
    this.settingsError.SetError(this.chkReviewAfterTaskTree, Rm.GetString("chkReviewAfterTaskTree.Error"));
    this.chkReviewAfterTaskTree.FlatStyle = (System.Windows.Forms.FlatStyle)(Rm.GetObject("chkReviewAfterTaskTree.FlatStyle"));
    this.chkReviewAfterTaskTree.Font = (System.Drawing.Font)(Rm.GetObject("chkReviewAfterTaskTree.Font"));
    this.settingsError.SetIconAlignment(this.chkReviewAfterTaskTree, (System.Windows.Forms.ErrorIconAlignment)(Rm.GetObject("chkReviewAfterTaskTree.IconAlignment")));
    this.settingsError.SetIconPadding(this.chkReviewAfterTaskTree, ((int)(Rm.GetObject("chkReviewAfterTaskTree.IconPadding"))));
    this.chkReviewAfterTaskTree.Image = (System.Drawing.Image)(Rm.GetObject("chkReviewAfterTaskTree.Image"));
    this.chkReviewAfterTaskTree.ImageAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("chkReviewAfterTaskTree.ImageAlign"));
    this.chkReviewAfterTaskTree.ImageIndex = ((int)(Rm.GetObject("chkReviewAfterTaskTree.ImageIndex")));
    this.chkReviewAfterTaskTree.ImeMode = (System.Windows.Forms.ImeMode)(Rm.GetObject("chkReviewAfterTaskTree.ImeMode"));
    this.chkReviewAfterTaskTree.Location = (System.Drawing.Point)(Rm.GetObject("chkReviewAfterTaskTree.Location"));
    this.chkReviewAfterTaskTree.Name = "chkReviewAfterTaskTree";
    this.chkReviewAfterTaskTree.RightToLeft = (System.Windows.Forms.RightToLeft)(Rm.GetObject("chkReviewAfterTaskTree.RightToLeft"));
    this.chkReviewAfterTaskTree.Size = (System.Drawing.Size)(Rm.GetObject("chkReviewAfterTaskTree.Size"));
    this.chkReviewAfterTaskTree.TabIndex = ((int)(Rm.GetObject("chkReviewAfterTaskTree.TabIndex")));
    this.chkReviewAfterTaskTree.Text = Rm.GetString("chkReviewAfterTaskTree.Text");
    this.chkReviewAfterTaskTree.TextAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("chkReviewAfterTaskTree.TextAlign"));
    this.chkReviewAfterTaskTree.Visible = ((bool)(Rm.GetObject("chkReviewAfterTaskTree.Visible")));
    //
    // chkReviewAfterSysTray
    //
    this.chkReviewAfterSysTray.AccessibleDescription = Rm.GetString("chkReviewAfterSysTray.AccessibleDescription");
    this.chkReviewAfterSysTray.AccessibleName = Rm.GetString("chkReviewAfterSysTray.AccessibleName");
    this.chkReviewAfterSysTray.Anchor = (System.Windows.Forms.AnchorStyles)(Rm.GetObject("chkReviewAfterSysTray.Anchor"));
    this.chkReviewAfterSysTray.Appearance = (System.Windows.Forms.Appearance)(Rm.GetObject("chkReviewAfterSysTray.Appearance"));
    this.chkReviewAfterSysTray.BackgroundImage = (System.Drawing.Image)(Rm.GetObject("chkReviewAfterSysTray.BackgroundImage"));
    this.chkReviewAfterSysTray.CheckAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("chkReviewAfterSysTray.CheckAlign"));
    this.chkReviewAfterSysTray.Dock = (System.Windows.Forms.DockStyle)(Rm.GetObject("chkReviewAfterSysTray.Dock"));
    this.chkReviewAfterSysTray.Enabled = ((bool)(Rm.GetObject("chkReviewAfterSysTray.Enabled")));
    this.settingsError.SetError(this.chkReviewAfterSysTray, Rm.GetString("chkReviewAfterSysTray.Error"));
    this.chkReviewAfterSysTray.FlatStyle = (System.Windows.Forms.FlatStyle)(Rm.GetObject("chkReviewAfterSysTray.FlatStyle"));
    this.chkReviewAfterSysTray.Font = (System.Drawing.Font)(Rm.GetObject("chkReviewAfterSysTray.Font"));
    this.settingsError.SetIconAlignment(this.chkReviewAfterSysTray, (System.Windows.Forms.ErrorIconAlignment)(Rm.GetObject("chkReviewAfterSysTray.IconAlignment")));
    this.settingsError.SetIconPadding(this.chkReviewAfterSysTray, ((int)(Rm.GetObject("chkReviewAfterSysTray.IconPadding"))));
    this.chkReviewAfterSysTray.Image = (System.Drawing.Image)(Rm.GetObject("chkReviewAfterSysTray.Image"));
    this.chkReviewAfterSysTray.ImageAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("chkReviewAfterSysTray.ImageAlign"));
    this.chkReviewAfterSysTray.ImageIndex = ((int)(Rm.GetObject("chkReviewAfterSysTray.ImageIndex")));
    this.chkReviewAfterSysTray.ImeMode = (System.Windows.Forms.ImeMode)(Rm.GetObject("chkReviewAfterSysTray.ImeMode"));
    this.chkReviewAfterSysTray.Location = (System.Drawing.Point)(Rm.GetObject("chkReviewAfterSysTray.Location"));
    this.chkReviewAfterSysTray.Name = "chkReviewAfterSysTray";
    this.chkReviewAfterSysTray.RightToLeft = (System.Windows.Forms.RightToLeft)(Rm.GetObject("chkReviewAfterSysTray.RightToLeft"));
    this.chkReviewAfterSysTray.Size = (System.Drawing.Size)(Rm.GetObject("chkReviewAfterSysTray.Size"));
    this.chkReviewAfterSysTray.TabIndex = ((int)(Rm.GetObject("chkReviewAfterSysTray.TabIndex")));
    this.chkReviewAfterSysTray.Text = Rm.GetString("chkReviewAfterSysTray.Text");
    this.chkReviewAfterSysTray.TextAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("chkReviewAfterSysTray.TextAlign"));
    this.chkReviewAfterSysTray.Visible = ((bool)(Rm.GetObject("chkReviewAfterSysTray.Visible")));
    //
    // chkReviewAfterJobPad
    //
    this.chkReviewAfterJobPad.AccessibleDescription = Rm.GetString("chkReviewAfterJobPad.AccessibleDescription");
    this.chkReviewAfterJobPad.AccessibleName = Rm.GetString("chkReviewAfterJobPad.AccessibleName");
    this.chkReviewAfterJobPad.Anchor = (System.Windows.Forms.AnchorStyles)(Rm.GetObject("chkReviewAfterJobPad.Anchor"));
    this.chkReviewAfterJobPad.Appearance = (System.Windows.Forms.Appearance)(Rm.GetObject("chkReviewAfterJobPad.Appearance"));
    this.chkReviewAfterJobPad.BackgroundImage = (System.Drawing.Image)(Rm.GetObject("chkReviewAfterJobPad.BackgroundImage"));
    this.chkReviewAfterJobPad.CheckAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("chkReviewAfterJobPad.CheckAlign"));
    this.chkReviewAfterJobPad.Dock = (System.Windows.Forms.DockStyle)(Rm.GetObject("chkReviewAfterJobPad.Dock"));
    this.chkReviewAfterJobPad.Enabled = ((bool)(Rm.GetObject("chkReviewAfterJobPad.Enabled")));
    this.settingsError.SetError(this.chkReviewAfterJobPad, Rm.GetString("chkReviewAfterJobPad.Error"));
    this.chkReviewAfterJobPad.FlatStyle = (System.Windows.Forms.FlatStyle)(Rm.GetObject("chkReviewAfterJobPad.FlatStyle"));
    this.chkReviewAfterJobPad.Font = (System.Drawing.Font)(Rm.GetObject("chkReviewAfterJobPad.Font"));
    this.settingsError.SetIconAlignment(this.chkReviewAfterJobPad, (System.Windows.Forms.ErrorIconAlignment)(Rm.GetObject("chkReviewAfterJobPad.IconAlignment")));
    this.settingsError.SetIconPadding(this.chkReviewAfterJobPad, ((int)(Rm.GetObject("chkReviewAfterJobPad.IconPadding"))));
    this.chkReviewAfterJobPad.Image = (System.Drawing.Image)(Rm.GetObject("chkReviewAfterJobPad.Image"));
    this.chkReviewAfterJobPad.ImageAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("chkReviewAfterJobPad.ImageAlign"));
    this.chkReviewAfterJobPad.ImageIndex = ((int)(Rm.GetObject("chkReviewAfterJobPad.ImageIndex")));
    this.chkReviewAfterJobPad.ImeMode = (System.Windows.Forms.ImeMode)(Rm.GetObject("chkReviewAfterJobPad.ImeMode"));
    this.chkReviewAfterJobPad.Location = (System.Drawing.Point)(Rm.GetObject("chkReviewAfterJobPad.Location"));
    this.chkReviewAfterJobPad.Name = "chkReviewAfterJobPad";
    this.chkReviewAfterJobPad.RightToLeft = (System.Windows.Forms.RightToLeft)(Rm.GetObject("chkReviewAfterJobPad.RightToLeft"));
    this.chkReviewAfterJobPad.Size = (System.Drawing.Size)(Rm.GetObject("chkReviewAfterJobPad.Size"));
    this.chkReviewAfterJobPad.TabIndex = ((int)(Rm.GetObject("chkReviewAfterJobPad.TabIndex")));
    this.chkReviewAfterJobPad.Text = Rm.GetString("chkReviewAfterJobPad.Text");
    this.chkReviewAfterJobPad.TextAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("chkReviewAfterJobPad.TextAlign"));
    this.chkReviewAfterJobPad.Visible = ((bool)(Rm.GetObject("chkReviewAfterJobPad.Visible")));
    //
    // lblReviewActDesc
    //
    this.lblReviewActDesc.AccessibleDescription = Rm.GetString("lblReviewActDesc.AccessibleDescription");
    this.lblReviewActDesc.AccessibleName = Rm.GetString("lblReviewActDesc.AccessibleName");
    this.lblReviewActDesc.Anchor = (System.Windows.Forms.AnchorStyles)(Rm.GetObject("lblReviewActDesc.Anchor"));
    this.lblReviewActDesc.AutoSize = ((bool)(Rm.GetObject("lblReviewActDesc.AutoSize")));
    this.lblReviewActDesc.Dock = (System.Windows.Forms.DockStyle)(Rm.GetObject("lblReviewActDesc.Dock"));
    this.lblReviewActDesc.Enabled = ((bool)(Rm.GetObject("lblReviewActDesc.Enabled")));
    this.settingsError.SetError(this.lblReviewActDesc, Rm.GetString("lblReviewActDesc.Error"));
    this.lblReviewActDesc.FlatStyle = System.Windows.Forms.FlatStyle.System;
    this.lblReviewActDesc.Font = (System.Drawing.Font)(Rm.GetObject("lblReviewActDesc.Font"));
    this.settingsError.SetIconAlignment(this.lblReviewActDesc, (System.Windows.Forms.ErrorIconAlignment)(Rm.GetObject("lblReviewActDesc.IconAlignment")));
    this.settingsError.SetIconPadding(this.lblReviewActDesc, ((int)(Rm.GetObject("lblReviewActDesc.IconPadding"))));
    this.lblReviewActDesc.Image = (System.Drawing.Image)(Rm.GetObject("lblReviewActDesc.Image"));
    this.lblReviewActDesc.ImageAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("lblReviewActDesc.ImageAlign"));
    this.lblReviewActDesc.ImageIndex = ((int)(Rm.GetObject("lblReviewActDesc.ImageIndex")));
    this.lblReviewActDesc.ImeMode = (System.Windows.Forms.ImeMode)(Rm.GetObject("lblReviewActDesc.ImeMode"));
    this.lblReviewActDesc.Location = (System.Drawing.Point)(Rm.GetObject("lblReviewActDesc.Location"));
    this.lblReviewActDesc.Name = "lblReviewActDesc";
    this.lblReviewActDesc.RightToLeft = (System.Windows.Forms.RightToLeft)(Rm.GetObject("lblReviewActDesc.RightToLeft"));
    this.lblReviewActDesc.Size = (System.Drawing.Size)(Rm.GetObject("lblReviewActDesc.Size"));
    this.lblReviewActDesc.TabIndex = ((int)(Rm.GetObject("lblReviewActDesc.TabIndex")));
    this.lblReviewActDesc.Text = Rm.GetString("lblReviewActDesc.Text");
    this.lblReviewActDesc.TextAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("lblReviewActDesc.TextAlign"));
    this.lblReviewActDesc.Visible = ((bool)(Rm.GetObject("lblReviewActDesc.Visible")));
    //
    // gbDatabaseClose
    //
    this.gbDatabaseClose.AccessibleDescription = Rm.GetString("gbDatabaseClose.AccessibleDescription");
    this.gbDatabaseClose.AccessibleName = Rm.GetString("gbDatabaseClose.AccessibleName");
    this.gbDatabaseClose.Anchor = (System.Windows.Forms.AnchorStyles)(Rm.GetObject("gbDatabaseClose.Anchor"));
    this.gbDatabaseClose.BackgroundImage = (System.Drawing.Image)(Rm.GetObject("gbDatabaseClose.BackgroundImage"));
    this.gbDatabaseClose.Controls.Add(this.chkDbCloseTaskOnlyWhenQuitting);
    this.gbDatabaseClose.Controls.Add(this.cmdActionDbCloseRunTask);
    this.gbDatabaseClose.Controls.Add(this.lblDbCloseTaskRunning);
    this.gbDatabaseClose.Dock = (System.Windows.Forms.DockStyle)(Rm.GetObject("gbDatabaseClose.Dock"));
    this.gbDatabaseClose.Enabled = ((bool)(Rm.GetObject("gbDatabaseClose.Enabled")));
    this.settingsError.SetError(this.gbDatabaseClose, Rm.GetString("gbDatabaseClose.Error"));
    this.gbDatabaseClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
    this.gbDatabaseClose.Font = (System.Drawing.Font)(Rm.GetObject("gbDatabaseClose.Font"));
    this.settingsError.SetIconAlignment(this.gbDatabaseClose, (System.Windows.Forms.ErrorIconAlignment)(Rm.GetObject("gbDatabaseClose.IconAlignment")));
    this.settingsError.SetIconPadding(this.gbDatabaseClose, ((int)(Rm.GetObject("gbDatabaseClose.IconPadding"))));
    this.gbDatabaseClose.ImeMode = (System.Windows.Forms.ImeMode)(Rm.GetObject("gbDatabaseClose.ImeMode"));
    this.gbDatabaseClose.Location = (System.Drawing.Point)(Rm.GetObject("gbDatabaseClose.Location"));
    this.gbDatabaseClose.Name = "gbDatabaseClose";
    this.gbDatabaseClose.RightToLeft = (System.Windows.Forms.RightToLeft)(Rm.GetObject("gbDatabaseClose.RightToLeft"));
    this.gbDatabaseClose.Size = (System.Drawing.Size)(Rm.GetObject("gbDatabaseClose.Size"));
    this.gbDatabaseClose.TabIndex = ((int)(Rm.GetObject("gbDatabaseClose.TabIndex")));
    this.gbDatabaseClose.TabStop = false;
    this.gbDatabaseClose.Text = Rm.GetString("gbDatabaseClose.Text");
    this.gbDatabaseClose.Visible = ((bool)(Rm.GetObject("gbDatabaseClose.Visible")));
    //
    // chkDbCloseTaskOnlyWhenQuitting
    //
    this.chkDbCloseTaskOnlyWhenQuitting.AccessibleDescription = Rm.GetString("chkDbCloseTaskOnlyWhenQuitting.AccessibleDescription");
    this.chkDbCloseTaskOnlyWhenQuitting.AccessibleName = Rm.GetString("chkDbCloseTaskOnlyWhenQuitting.AccessibleName");
    this.chkDbCloseTaskOnlyWhenQuitting.Anchor = (System.Windows.Forms.AnchorStyles)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.Anchor"));
    this.chkDbCloseTaskOnlyWhenQuitting.Appearance = (System.Windows.Forms.Appearance)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.Appearance"));
    this.chkDbCloseTaskOnlyWhenQuitting.BackgroundImage = (System.Drawing.Image)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.BackgroundImage"));
    this.chkDbCloseTaskOnlyWhenQuitting.CheckAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.CheckAlign"));
    this.chkDbCloseTaskOnlyWhenQuitting.Dock = (System.Windows.Forms.DockStyle)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.Dock"));
    this.chkDbCloseTaskOnlyWhenQuitting.Enabled = ((bool)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.Enabled")));
    this.settingsError.SetError(this.chkDbCloseTaskOnlyWhenQuitting, Rm.GetString("chkDbCloseTaskOnlyWhenQuitting.Error"));
    this.chkDbCloseTaskOnlyWhenQuitting.FlatStyle = (System.Windows.Forms.FlatStyle)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.FlatStyle"));
    this.chkDbCloseTaskOnlyWhenQuitting.Font = (System.Drawing.Font)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.Font"));
    this.settingsError.SetIconAlignment(this.chkDbCloseTaskOnlyWhenQuitting, (System.Windows.Forms.ErrorIconAlignment)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.IconAlignment")));
    this.settingsError.SetIconPadding(this.chkDbCloseTaskOnlyWhenQuitting, ((int)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.IconPadding"))));
    this.chkDbCloseTaskOnlyWhenQuitting.Image = (System.Drawing.Image)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.Image"));
    this.chkDbCloseTaskOnlyWhenQuitting.ImageAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.ImageAlign"));
    this.chkDbCloseTaskOnlyWhenQuitting.ImageIndex = ((int)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.ImageIndex")));
    this.chkDbCloseTaskOnlyWhenQuitting.ImeMode = (System.Windows.Forms.ImeMode)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.ImeMode"));
    this.chkDbCloseTaskOnlyWhenQuitting.Location = (System.Drawing.Point)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.Location"));
    this.chkDbCloseTaskOnlyWhenQuitting.Name = "chkDbCloseTaskOnlyWhenQuitting";
    this.chkDbCloseTaskOnlyWhenQuitting.RightToLeft = (System.Windows.Forms.RightToLeft)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.RightToLeft"));
    this.chkDbCloseTaskOnlyWhenQuitting.Size = (System.Drawing.Size)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.Size"));
    this.chkDbCloseTaskOnlyWhenQuitting.TabIndex = ((int)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.TabIndex")));
    this.chkDbCloseTaskOnlyWhenQuitting.Text = Rm.GetString("chkDbCloseTaskOnlyWhenQuitting.Text");
    this.chkDbCloseTaskOnlyWhenQuitting.TextAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.TextAlign"));
    this.chkDbCloseTaskOnlyWhenQuitting.Visible = ((bool)(Rm.GetObject("chkDbCloseTaskOnlyWhenQuitting.Visible")));
    //
    // cmdActionDbCloseRunTask
    //
    this.cmdActionDbCloseRunTask.AccessibleDescription = Rm.GetString("cmdActionDbCloseRunTask.AccessibleDescription");
    this.cmdActionDbCloseRunTask.AccessibleName = Rm.GetString("cmdActionDbCloseRunTask.AccessibleName");
    this.cmdActionDbCloseRunTask.Anchor = (System.Windows.Forms.AnchorStyles)(Rm.GetObject("cmdActionDbCloseRunTask.Anchor"));
    this.cmdActionDbCloseRunTask.BackgroundImage = (System.Drawing.Image)(Rm.GetObject("cmdActionDbCloseRunTask.BackgroundImage"));
    this.cmdActionDbCloseRunTask.Dock = (System.Windows.Forms.DockStyle)(Rm.GetObject("cmdActionDbCloseRunTask.Dock"));
    this.cmdActionDbCloseRunTask.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.cmdActionDbCloseRunTask.Enabled = ((bool)(Rm.GetObject("cmdActionDbCloseRunTask.Enabled")));
    this.settingsError.SetError(this.cmdActionDbCloseRunTask, Rm.GetString("cmdActionDbCloseRunTask.Error"));
    this.cmdActionDbCloseRunTask.Font = (System.Drawing.Font)(Rm.GetObject("cmdActionDbCloseRunTask.Font"));
    this.settingsError.SetIconAlignment(this.cmdActionDbCloseRunTask, (System.Windows.Forms.ErrorIconAlignment)(Rm.GetObject("cmdActionDbCloseRunTask.IconAlignment")));
    this.settingsError.SetIconPadding(this.cmdActionDbCloseRunTask, ((int)(Rm.GetObject("cmdActionDbCloseRunTask.IconPadding"))));
    this.cmdActionDbCloseRunTask.ImeMode = (System.Windows.Forms.ImeMode)(Rm.GetObject("cmdActionDbCloseRunTask.ImeMode"));
    this.cmdActionDbCloseRunTask.IntegralHeight = ((bool)(Rm.GetObject("cmdActionDbCloseRunTask.IntegralHeight")));
    this.cmdActionDbCloseRunTask.ItemHeight = ((int)(Rm.GetObject("cmdActionDbCloseRunTask.ItemHeight")));
    this.cmdActionDbCloseRunTask.Items.AddRange(new object[] {
            Rm.GetString("cmdActionDbCloseRunTask.Items"),
            Rm.GetString("cmdActionDbCloseRunTask.Items1"),
            Rm.GetString("cmdActionDbCloseRunTask.Items2"),
            Rm.GetString("cmdActionDbCloseRunTask.Items3")});
    this.cmdActionDbCloseRunTask.Location = (System.Drawing.Point)(Rm.GetObject("cmdActionDbCloseRunTask.Location"));
    this.cmdActionDbCloseRunTask.MaxDropDownItems = ((int)(Rm.GetObject("cmdActionDbCloseRunTask.MaxDropDownItems")));
    this.cmdActionDbCloseRunTask.MaxLength = ((int)(Rm.GetObject("cmdActionDbCloseRunTask.MaxLength")));
    this.cmdActionDbCloseRunTask.Name = "cmdActionDbCloseRunTask";
    this.cmdActionDbCloseRunTask.RightToLeft = (System.Windows.Forms.RightToLeft)(Rm.GetObject("cmdActionDbCloseRunTask.RightToLeft"));
    this.cmdActionDbCloseRunTask.Size = (System.Drawing.Size)(Rm.GetObject("cmdActionDbCloseRunTask.Size"));
    this.cmdActionDbCloseRunTask.TabIndex = ((int)(Rm.GetObject("cmdActionDbCloseRunTask.TabIndex")));
    this.cmdActionDbCloseRunTask.Text = Rm.GetString("cmdActionDbCloseRunTask.Text");
    this.cmdActionDbCloseRunTask.Visible = ((bool)(Rm.GetObject("cmdActionDbCloseRunTask.Visible")));
    //
    // lblDbCloseTaskRunning
    //
    this.lblDbCloseTaskRunning.AccessibleDescription = Rm.GetString("lblDbCloseTaskRunning.AccessibleDescription");
    this.lblDbCloseTaskRunning.AccessibleName = Rm.GetString("lblDbCloseTaskRunning.AccessibleName");
    this.lblDbCloseTaskRunning.Anchor = (System.Windows.Forms.AnchorStyles)(Rm.GetObject("lblDbCloseTaskRunning.Anchor"));
    this.lblDbCloseTaskRunning.AutoSize = ((bool)(Rm.GetObject("lblDbCloseTaskRunning.AutoSize")));
    this.lblDbCloseTaskRunning.Dock = (System.Windows.Forms.DockStyle)(Rm.GetObject("lblDbCloseTaskRunning.Dock"));
    this.lblDbCloseTaskRunning.Enabled = ((bool)(Rm.GetObject("lblDbCloseTaskRunning.Enabled")));
    this.settingsError.SetError(this.lblDbCloseTaskRunning, Rm.GetString("lblDbCloseTaskRunning.Error"));
    this.lblDbCloseTaskRunning.FlatStyle = System.Windows.Forms.FlatStyle.System;
    this.lblDbCloseTaskRunning.Font = (System.Drawing.Font)(Rm.GetObject("lblDbCloseTaskRunning.Font"));
    this.settingsError.SetIconAlignment(this.lblDbCloseTaskRunning, (System.Windows.Forms.ErrorIconAlignment)(Rm.GetObject("lblDbCloseTaskRunning.IconAlignment")));
    this.settingsError.SetIconPadding(this.lblDbCloseTaskRunning, ((int)(Rm.GetObject("lblDbCloseTaskRunning.IconPadding"))));
    this.lblDbCloseTaskRunning.Image = (System.Drawing.Image)(Rm.GetObject("lblDbCloseTaskRunning.Image"));
    this.lblDbCloseTaskRunning.ImageAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("lblDbCloseTaskRunning.ImageAlign"));
    this.lblDbCloseTaskRunning.ImageIndex = ((int)(Rm.GetObject("lblDbCloseTaskRunning.ImageIndex")));
    this.lblDbCloseTaskRunning.ImeMode = (System.Windows.Forms.ImeMode)(Rm.GetObject("lblDbCloseTaskRunning.ImeMode"));
    this.lblDbCloseTaskRunning.Location = (System.Drawing.Point)(Rm.GetObject("lblDbCloseTaskRunning.Location"));
    this.lblDbCloseTaskRunning.Name = "lblDbCloseTaskRunning";
    this.lblDbCloseTaskRunning.RightToLeft = (System.Windows.Forms.RightToLeft)(Rm.GetObject("lblDbCloseTaskRunning.RightToLeft"));
    this.lblDbCloseTaskRunning.Size = (System.Drawing.Size)(Rm.GetObject("lblDbCloseTaskRunning.Size"));
    this.lblDbCloseTaskRunning.TabIndex = ((int)(Rm.GetObject("lblDbCloseTaskRunning.TabIndex")));
    this.lblDbCloseTaskRunning.Text = Rm.GetString("lblDbCloseTaskRunning.Text");
    this.lblDbCloseTaskRunning.TextAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("lblDbCloseTaskRunning.TextAlign"));
    this.lblDbCloseTaskRunning.Visible = ((bool)(Rm.GetObject("lblDbCloseTaskRunning.Visible")));
    //
    // gbDatabaseOpen
    //
    this.gbDatabaseOpen.AccessibleDescription = Rm.GetString("gbDatabaseOpen.AccessibleDescription");
    this.gbDatabaseOpen.AccessibleName = Rm.GetString("gbDatabaseOpen.AccessibleName");
    this.gbDatabaseOpen.Anchor = (System.Windows.Forms.AnchorStyles)(Rm.GetObject("gbDatabaseOpen.Anchor"));
    this.gbDatabaseOpen.BackgroundImage = (System.Drawing.Image)(Rm.GetObject("gbDatabaseOpen.BackgroundImage"));
    this.gbDatabaseOpen.Controls.Add(this.lblDbOpenWarnMinutes);
    this.gbDatabaseOpen.Controls.Add(this.cmbDbOpenWarnMinutes);
    this.gbDatabaseOpen.Controls.Add(this.chkDbOpenWarnRunning);
    this.gbDatabaseOpen.Dock = (System.Windows.Forms.DockStyle)(Rm.GetObject("gbDatabaseOpen.Dock"));
    this.gbDatabaseOpen.Enabled = ((bool)(Rm.GetObject("gbDatabaseOpen.Enabled")));
    this.settingsError.SetError(this.gbDatabaseOpen, Rm.GetString("gbDatabaseOpen.Error"));
    this.gbDatabaseOpen.FlatStyle = System.Windows.Forms.FlatStyle.System;
    this.gbDatabaseOpen.Font = (System.Drawing.Font)(Rm.GetObject("gbDatabaseOpen.Font"));
    this.settingsError.SetIconAlignment(this.gbDatabaseOpen, (System.Windows.Forms.ErrorIconAlignment)(Rm.GetObject("gbDatabaseOpen.IconAlignment")));
    this.settingsError.SetIconPadding(this.gbDatabaseOpen, ((int)(Rm.GetObject("gbDatabaseOpen.IconPadding"))));
    this.gbDatabaseOpen.ImeMode = (System.Windows.Forms.ImeMode)(Rm.GetObject("gbDatabaseOpen.ImeMode"));
    this.gbDatabaseOpen.Location = (System.Drawing.Point)(Rm.GetObject("gbDatabaseOpen.Location"));
    this.gbDatabaseOpen.Name = "gbDatabaseOpen";
    this.gbDatabaseOpen.RightToLeft = (System.Windows.Forms.RightToLeft)(Rm.GetObject("gbDatabaseOpen.RightToLeft"));
    this.gbDatabaseOpen.Size = (System.Drawing.Size)(Rm.GetObject("gbDatabaseOpen.Size"));
    this.gbDatabaseOpen.TabIndex = ((int)(Rm.GetObject("gbDatabaseOpen.TabIndex")));
    this.gbDatabaseOpen.TabStop = false;
    this.gbDatabaseOpen.Text = Rm.GetString("gbDatabaseOpen.Text");
    this.gbDatabaseOpen.Visible = ((bool)(Rm.GetObject("gbDatabaseOpen.Visible")));
    //
    // lblDbOpenWarnMinutes
    //
    this.lblDbOpenWarnMinutes.AccessibleDescription = Rm.GetString("lblDbOpenWarnMinutes.AccessibleDescription");
    this.lblDbOpenWarnMinutes.AccessibleName = Rm.GetString("lblDbOpenWarnMinutes.AccessibleName");
    this.lblDbOpenWarnMinutes.Anchor = (System.Windows.Forms.AnchorStyles)(Rm.GetObject("lblDbOpenWarnMinutes.Anchor"));
    this.lblDbOpenWarnMinutes.AutoSize = ((bool)(Rm.GetObject("lblDbOpenWarnMinutes.AutoSize")));
    this.lblDbOpenWarnMinutes.Dock = (System.Windows.Forms.DockStyle)(Rm.GetObject("lblDbOpenWarnMinutes.Dock"));
    this.lblDbOpenWarnMinutes.Enabled = ((bool)(Rm.GetObject("lblDbOpenWarnMinutes.Enabled")));
    this.settingsError.SetError(this.lblDbOpenWarnMinutes, Rm.GetString("lblDbOpenWarnMinutes.Error"));
    this.lblDbOpenWarnMinutes.FlatStyle = System.Windows.Forms.FlatStyle.System;
    this.lblDbOpenWarnMinutes.Font = (System.Drawing.Font)(Rm.GetObject("lblDbOpenWarnMinutes.Font"));
    this.settingsError.SetIconAlignment(this.lblDbOpenWarnMinutes, (System.Windows.Forms.ErrorIconAlignment)(Rm.GetObject("lblDbOpenWarnMinutes.IconAlignment")));
    this.settingsError.SetIconPadding(this.lblDbOpenWarnMinutes, ((int)(Rm.GetObject("lblDbOpenWarnMinutes.IconPadding"))));
    this.lblDbOpenWarnMinutes.Image = (System.Drawing.Image)(Rm.GetObject("lblDbOpenWarnMinutes.Image"));
    this.lblDbOpenWarnMinutes.ImageAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("lblDbOpenWarnMinutes.ImageAlign"));
    this.lblDbOpenWarnMinutes.ImageIndex = ((int)(Rm.GetObject("lblDbOpenWarnMinutes.ImageIndex")));
    this.lblDbOpenWarnMinutes.ImeMode = (System.Windows.Forms.ImeMode)(Rm.GetObject("lblDbOpenWarnMinutes.ImeMode"));
    this.lblDbOpenWarnMinutes.Location = (System.Drawing.Point)(Rm.GetObject("lblDbOpenWarnMinutes.Location"));
    this.lblDbOpenWarnMinutes.Name = "lblDbOpenWarnMinutes";
    this.lblDbOpenWarnMinutes.RightToLeft = (System.Windows.Forms.RightToLeft)(Rm.GetObject("lblDbOpenWarnMinutes.RightToLeft"));
    this.lblDbOpenWarnMinutes.Size = (System.Drawing.Size)(Rm.GetObject("lblDbOpenWarnMinutes.Size"));
    this.lblDbOpenWarnMinutes.TabIndex = ((int)(Rm.GetObject("lblDbOpenWarnMinutes.TabIndex")));
    this.lblDbOpenWarnMinutes.Text = Rm.GetString("lblDbOpenWarnMinutes.Text");
    this.lblDbOpenWarnMinutes.TextAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("lblDbOpenWarnMinutes.TextAlign"));
    this.lblDbOpenWarnMinutes.Visible = ((bool)(Rm.GetObject("lblDbOpenWarnMinutes.Visible")));
    //
    // cmbDbOpenWarnMinutes
    //
    this.cmbDbOpenWarnMinutes.AccessibleDescription = Rm.GetString("cmbDbOpenWarnMinutes.AccessibleDescription");
    this.cmbDbOpenWarnMinutes.AccessibleName = Rm.GetString("cmbDbOpenWarnMinutes.AccessibleName");
    this.cmbDbOpenWarnMinutes.Anchor = (System.Windows.Forms.AnchorStyles)(Rm.GetObject("cmbDbOpenWarnMinutes.Anchor"));
    this.cmbDbOpenWarnMinutes.BackgroundImage = (System.Drawing.Image)(Rm.GetObject("cmbDbOpenWarnMinutes.BackgroundImage"));
    this.cmbDbOpenWarnMinutes.Dock = (System.Windows.Forms.DockStyle)(Rm.GetObject("cmbDbOpenWarnMinutes.Dock"));
    this.cmbDbOpenWarnMinutes.Enabled = ((bool)(Rm.GetObject("cmbDbOpenWarnMinutes.Enabled")));
    this.settingsError.SetError(this.cmbDbOpenWarnMinutes, Rm.GetString("cmbDbOpenWarnMinutes.Error"));
    this.cmbDbOpenWarnMinutes.Font = (System.Drawing.Font)(Rm.GetObject("cmbDbOpenWarnMinutes.Font"));
    this.settingsError.SetIconAlignment(this.cmbDbOpenWarnMinutes, (System.Windows.Forms.ErrorIconAlignment)(Rm.GetObject("cmbDbOpenWarnMinutes.IconAlignment")));
    this.settingsError.SetIconPadding(this.cmbDbOpenWarnMinutes, ((int)(Rm.GetObject("cmbDbOpenWarnMinutes.IconPadding"))));
    this.cmbDbOpenWarnMinutes.ImeMode = (System.Windows.Forms.ImeMode)(Rm.GetObject("cmbDbOpenWarnMinutes.ImeMode"));
    this.cmbDbOpenWarnMinutes.IntegralHeight = ((bool)(Rm.GetObject("cmbDbOpenWarnMinutes.IntegralHeight")));
    this.cmbDbOpenWarnMinutes.ItemHeight = ((int)(Rm.GetObject("cmbDbOpenWarnMinutes.ItemHeight")));
    this.cmbDbOpenWarnMinutes.Items.AddRange(new object[] {
            Rm.GetString("cmbDbOpenWarnMinutes.Items"),
            Rm.GetString("cmbDbOpenWarnMinutes.Items1"),
            Rm.GetString("cmbDbOpenWarnMinutes.Items2"),
            Rm.GetString("cmbDbOpenWarnMinutes.Items3"),
            Rm.GetString("cmbDbOpenWarnMinutes.Items4"),
            Rm.GetString("cmbDbOpenWarnMinutes.Items5"),
            Rm.GetString("cmbDbOpenWarnMinutes.Items6"),
            Rm.GetString("cmbDbOpenWarnMinutes.Items7"),
            Rm.GetString("cmbDbOpenWarnMinutes.Items8"),
            Rm.GetString("cmbDbOpenWarnMinutes.Items9")});
    this.cmbDbOpenWarnMinutes.Location = (System.Drawing.Point)(Rm.GetObject("cmbDbOpenWarnMinutes.Location"));
    this.cmbDbOpenWarnMinutes.MaxDropDownItems = ((int)(Rm.GetObject("cmbDbOpenWarnMinutes.MaxDropDownItems")));
    this.cmbDbOpenWarnMinutes.MaxLength = ((int)(Rm.GetObject("cmbDbOpenWarnMinutes.MaxLength")));
    this.cmbDbOpenWarnMinutes.Name = "cmbDbOpenWarnMinutes";
    this.cmbDbOpenWarnMinutes.RightToLeft = (System.Windows.Forms.RightToLeft)(Rm.GetObject("cmbDbOpenWarnMinutes.RightToLeft"));
    this.cmbDbOpenWarnMinutes.Size = (System.Drawing.Size)(Rm.GetObject("cmbDbOpenWarnMinutes.Size"));
    this.cmbDbOpenWarnMinutes.TabIndex = ((int)(Rm.GetObject("cmbDbOpenWarnMinutes.TabIndex")));
    this.cmbDbOpenWarnMinutes.Text = Rm.GetString("cmbDbOpenWarnMinutes.Text");
    this.cmbDbOpenWarnMinutes.Visible = ((bool)(Rm.GetObject("cmbDbOpenWarnMinutes.Visible")));
    //
    // chkDbOpenWarnRunning
    //
    this.chkDbOpenWarnRunning.AccessibleDescription = Rm.GetString("chkDbOpenWarnRunning.AccessibleDescription");
    this.chkDbOpenWarnRunning.AccessibleName = Rm.GetString("chkDbOpenWarnRunning.AccessibleName");
    this.chkDbOpenWarnRunning.Anchor = (System.Windows.Forms.AnchorStyles)(Rm.GetObject("chkDbOpenWarnRunning.Anchor"));
    this.chkDbOpenWarnRunning.Appearance = (System.Windows.Forms.Appearance)(Rm.GetObject("chkDbOpenWarnRunning.Appearance"));
    this.chkDbOpenWarnRunning.BackgroundImage = (System.Drawing.Image)(Rm.GetObject("chkDbOpenWarnRunning.BackgroundImage"));
    this.chkDbOpenWarnRunning.CheckAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("chkDbOpenWarnRunning.CheckAlign"));
    this.chkDbOpenWarnRunning.Dock = (System.Windows.Forms.DockStyle)(Rm.GetObject("chkDbOpenWarnRunning.Dock"));
    this.chkDbOpenWarnRunning.Enabled = ((bool)(Rm.GetObject("chkDbOpenWarnRunning.Enabled")));
    this.settingsError.SetError(this.chkDbOpenWarnRunning, Rm.GetString("chkDbOpenWarnRunning.Error"));
    this.chkDbOpenWarnRunning.FlatStyle = (System.Windows.Forms.FlatStyle)(Rm.GetObject("chkDbOpenWarnRunning.FlatStyle"));
    this.chkDbOpenWarnRunning.Font = (System.Drawing.Font)(Rm.GetObject("chkDbOpenWarnRunning.Font"));
    this.settingsError.SetIconAlignment(this.chkDbOpenWarnRunning, (System.Windows.Forms.ErrorIconAlignment)(Rm.GetObject("chkDbOpenWarnRunning.IconAlignment")));
    this.settingsError.SetIconPadding(this.chkDbOpenWarnRunning, ((int)(Rm.GetObject("chkDbOpenWarnRunning.IconPadding"))));
    this.chkDbOpenWarnRunning.Image = (System.Drawing.Image)(Rm.GetObject("chkDbOpenWarnRunning.Image"));
    this.chkDbOpenWarnRunning.ImageAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("chkDbOpenWarnRunning.ImageAlign"));
    this.chkDbOpenWarnRunning.ImageIndex = ((int)(Rm.GetObject("chkDbOpenWarnRunning.ImageIndex")));
    this.chkDbOpenWarnRunning.ImeMode = (System.Windows.Forms.ImeMode)(Rm.GetObject("chkDbOpenWarnRunning.ImeMode"));
    this.chkDbOpenWarnRunning.Location = (System.Drawing.Point)(Rm.GetObject("chkDbOpenWarnRunning.Location"));
    this.chkDbOpenWarnRunning.Name = "chkDbOpenWarnRunning";
    this.chkDbOpenWarnRunning.RightToLeft = (System.Windows.Forms.RightToLeft)(Rm.GetObject("chkDbOpenWarnRunning.RightToLeft"));
    this.chkDbOpenWarnRunning.Size = (System.Drawing.Size)(Rm.GetObject("chkDbOpenWarnRunning.Size"));
    this.chkDbOpenWarnRunning.TabIndex = ((int)(Rm.GetObject("chkDbOpenWarnRunning.TabIndex")));
    this.chkDbOpenWarnRunning.Text = Rm.GetString("chkDbOpenWarnRunning.Text");
    this.chkDbOpenWarnRunning.TextAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("chkDbOpenWarnRunning.TextAlign"));
    this.chkDbOpenWarnRunning.Visible = ((bool)(Rm.GetObject("chkDbOpenWarnRunning.Visible")));
    this.chkDbOpenWarnRunning.CheckedChanged += new System.EventHandler(this.chkDbOpenWarnRunning_CheckedChanged);
    //
    // tabFormats
    //
    this.tabFormats.AccessibleDescription = Rm.GetString("tabFormats.AccessibleDescription");
    this.tabFormats.AccessibleName = Rm.GetString("tabFormats.AccessibleName");
    this.tabFormats.Anchor = (System.Windows.Forms.AnchorStyles)(Rm.GetObject("tabFormats.Anchor"));
    this.tabFormats.AutoScroll = ((bool)(Rm.GetObject("tabFormats.AutoScroll")));
    this.tabFormats.AutoScrollMargin = (System.Drawing.Size)(Rm.GetObject("tabFormats.AutoScrollMargin"));
    this.tabFormats.AutoScrollMinSize = (System.Drawing.Size)(Rm.GetObject("tabFormats.AutoScrollMinSize"));
    this.tabFormats.BackgroundImage = (System.Drawing.Image)(Rm.GetObject("tabFormats.BackgroundImage"));
    this.tabFormats.Controls.Add(this.gbFormatStatistics);
    this.tabFormats.Controls.Add(this.gbFormatActivities);
    this.tabFormats.Dock = (System.Windows.Forms.DockStyle)(Rm.GetObject("tabFormats.Dock"));
    this.tabFormats.Enabled = ((bool)(Rm.GetObject("tabFormats.Enabled")));
    this.settingsError.SetError(this.tabFormats, Rm.GetString("tabFormats.Error"));
    this.tabFormats.Font = (System.Drawing.Font)(Rm.GetObject("tabFormats.Font"));
    this.settingsError.SetIconAlignment(this.tabFormats, (System.Windows.Forms.ErrorIconAlignment)(Rm.GetObject("tabFormats.IconAlignment")));
    this.settingsError.SetIconPadding(this.tabFormats, ((int)(Rm.GetObject("tabFormats.IconPadding"))));
    this.tabFormats.ImageIndex = ((int)(Rm.GetObject("tabFormats.ImageIndex")));
    this.tabFormats.ImeMode = (System.Windows.Forms.ImeMode)(Rm.GetObject("tabFormats.ImeMode"));
    this.tabFormats.Location = (System.Drawing.Point)(Rm.GetObject("tabFormats.Location"));
    this.tabFormats.Name = "tabFormats";
    this.tabFormats.RightToLeft = (System.Windows.Forms.RightToLeft)(Rm.GetObject("tabFormats.RightToLeft"));
    this.tabFormats.Size = (System.Drawing.Size)(Rm.GetObject("tabFormats.Size"));
    this.tabFormats.TabIndex = ((int)(Rm.GetObject("tabFormats.TabIndex")));
    this.tabFormats.Text = Rm.GetString("tabFormats.Text");
    this.tabFormats.ToolTipText = Rm.GetString("tabFormats.ToolTipText");
    this.tabFormats.Visible = ((bool)(Rm.GetObject("tabFormats.Visible")));
    //
    // gbFormatStatistics
    //
    this.gbFormatStatistics.AccessibleDescription = Rm.GetString("gbFormatStatistics.AccessibleDescription");
    this.gbFormatStatistics.AccessibleName = Rm.GetString("gbFormatStatistics.AccessibleName");
    this.gbFormatStatistics.Anchor = (System.Windows.Forms.AnchorStyles)(Rm.GetObject("gbFormatStatistics.Anchor"));
    this.gbFormatStatistics.BackgroundImage = (System.Drawing.Image)(Rm.GetObject("gbFormatStatistics.BackgroundImage"));
    this.gbFormatStatistics.Controls.Add(this.cmbHoursForDay);
    this.gbFormatStatistics.Controls.Add(this.chkUseDaysForHours);
    this.gbFormatStatistics.Controls.Add(this.radioFmtStatHHMMSS);
    this.gbFormatStatistics.Controls.Add(this.radioFmtStatHHMM);
    this.gbFormatStatistics.Dock = (System.Windows.Forms.DockStyle)(Rm.GetObject("gbFormatStatistics.Dock"));
    this.gbFormatStatistics.Enabled = ((bool)(Rm.GetObject("gbFormatStatistics.Enabled")));
    this.settingsError.SetError(this.gbFormatStatistics, Rm.GetString("gbFormatStatistics.Error"));
    this.gbFormatStatistics.FlatStyle = System.Windows.Forms.FlatStyle.System;
    this.gbFormatStatistics.Font = (System.Drawing.Font)(Rm.GetObject("gbFormatStatistics.Font"));
    this.settingsError.SetIconAlignment(this.gbFormatStatistics, (System.Windows.Forms.ErrorIconAlignment)(Rm.GetObject("gbFormatStatistics.IconAlignment")));
    this.settingsError.SetIconPadding(this.gbFormatStatistics, ((int)(Rm.GetObject("gbFormatStatistics.IconPadding"))));
    this.gbFormatStatistics.ImeMode = (System.Windows.Forms.ImeMode)(Rm.GetObject("gbFormatStatistics.ImeMode"));
    this.gbFormatStatistics.Location = (System.Drawing.Point)(Rm.GetObject("gbFormatStatistics.Location"));
    this.gbFormatStatistics.Name = "gbFormatStatistics";
    this.gbFormatStatistics.RightToLeft = (System.Windows.Forms.RightToLeft)(Rm.GetObject("gbFormatStatistics.RightToLeft"));
    this.gbFormatStatistics.Size = (System.Drawing.Size)(Rm.GetObject("gbFormatStatistics.Size"));
    this.gbFormatStatistics.TabIndex = ((int)(Rm.GetObject("gbFormatStatistics.TabIndex")));
    this.gbFormatStatistics.TabStop = false;
    this.gbFormatStatistics.Text = Rm.GetString("gbFormatStatistics.Text");
    this.gbFormatStatistics.Visible = ((bool)(Rm.GetObject("gbFormatStatistics.Visible")));
    //
    // cmbHoursForDay
    //
    this.cmbHoursForDay.AccessibleDescription = Rm.GetString("cmbHoursForDay.AccessibleDescription");
    this.cmbHoursForDay.AccessibleName = Rm.GetString("cmbHoursForDay.AccessibleName");
    this.cmbHoursForDay.Anchor = (System.Windows.Forms.AnchorStyles)(Rm.GetObject("cmbHoursForDay.Anchor"));
    this.cmbHoursForDay.BackgroundImage = (System.Drawing.Image)(Rm.GetObject("cmbHoursForDay.BackgroundImage"));
    this.cmbHoursForDay.Dock = (System.Windows.Forms.DockStyle)(Rm.GetObject("cmbHoursForDay.Dock"));
    this.cmbHoursForDay.Enabled = ((bool)(Rm.GetObject("cmbHoursForDay.Enabled")));
    this.settingsError.SetError(this.cmbHoursForDay, Rm.GetString("cmbHoursForDay.Error"));
    this.cmbHoursForDay.Font = (System.Drawing.Font)(Rm.GetObject("cmbHoursForDay.Font"));
    this.settingsError.SetIconAlignment(this.cmbHoursForDay, (System.Windows.Forms.ErrorIconAlignment)(Rm.GetObject("cmbHoursForDay.IconAlignment")));
    this.settingsError.SetIconPadding(this.cmbHoursForDay, ((int)(Rm.GetObject("cmbHoursForDay.IconPadding"))));
    this.cmbHoursForDay.ImeMode = (System.Windows.Forms.ImeMode)(Rm.GetObject("cmbHoursForDay.ImeMode"));
    this.cmbHoursForDay.IntegralHeight = ((bool)(Rm.GetObject("cmbHoursForDay.IntegralHeight")));
    this.cmbHoursForDay.ItemHeight = ((int)(Rm.GetObject("cmbHoursForDay.ItemHeight")));
    this.cmbHoursForDay.Items.AddRange(new object[] {
            Rm.GetString("cmbHoursForDay.Items"),
            Rm.GetString("cmbHoursForDay.Items1"),
            Rm.GetString("cmbHoursForDay.Items2")});
    this.cmbHoursForDay.Location = (System.Drawing.Point)(Rm.GetObject("cmbHoursForDay.Location"));
    this.cmbHoursForDay.MaxDropDownItems = ((int)(Rm.GetObject("cmbHoursForDay.MaxDropDownItems")));
    this.cmbHoursForDay.MaxLength = ((int)(Rm.GetObject("cmbHoursForDay.MaxLength")));
    this.cmbHoursForDay.Name = "cmbHoursForDay";
    this.cmbHoursForDay.RightToLeft = (System.Windows.Forms.RightToLeft)(Rm.GetObject("cmbHoursForDay.RightToLeft"));
    this.cmbHoursForDay.Size = (System.Drawing.Size)(Rm.GetObject("cmbHoursForDay.Size"));
    this.cmbHoursForDay.TabIndex = ((int)(Rm.GetObject("cmbHoursForDay.TabIndex")));
    this.cmbHoursForDay.Text = Rm.GetString("cmbHoursForDay.Text");
    this.cmbHoursForDay.Visible = ((bool)(Rm.GetObject("cmbHoursForDay.Visible")));
    //
    // chkUseDaysForHours
    //
    this.chkUseDaysForHours.AccessibleDescription = Rm.GetString("chkUseDaysForHours.AccessibleDescription");
    this.chkUseDaysForHours.AccessibleName = Rm.GetString("chkUseDaysForHours.AccessibleName");
    this.chkUseDaysForHours.Anchor = (System.Windows.Forms.AnchorStyles)(Rm.GetObject("chkUseDaysForHours.Anchor"));
    this.chkUseDaysForHours.Appearance = (System.Windows.Forms.Appearance)(Rm.GetObject("chkUseDaysForHours.Appearance"));
    this.chkUseDaysForHours.BackgroundImage = (System.Drawing.Image)(Rm.GetObject("chkUseDaysForHours.BackgroundImage"));
    this.chkUseDaysForHours.CheckAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("chkUseDaysForHours.CheckAlign"));
    this.chkUseDaysForHours.Dock = (System.Windows.Forms.DockStyle)(Rm.GetObject("chkUseDaysForHours.Dock"));
    this.chkUseDaysForHours.Enabled = ((bool)(Rm.GetObject("chkUseDaysForHours.Enabled")));
    this.settingsError.SetError(this.chkUseDaysForHours, Rm.GetString("chkUseDaysForHours.Error"));
    this.chkUseDaysForHours.FlatStyle = (System.Windows.Forms.FlatStyle)(Rm.GetObject("chkUseDaysForHours.FlatStyle"));
    this.chkUseDaysForHours.Font = (System.Drawing.Font)(Rm.GetObject("chkUseDaysForHours.Font"));
    this.settingsError.SetIconAlignment(this.chkUseDaysForHours, (System.Windows.Forms.ErrorIconAlignment)(Rm.GetObject("chkUseDaysForHours.IconAlignment")));
    this.settingsError.SetIconPadding(this.chkUseDaysForHours, ((int)(Rm.GetObject("chkUseDaysForHours.IconPadding"))));
    this.chkUseDaysForHours.Image = (System.Drawing.Image)(Rm.GetObject("chkUseDaysForHours.Image"));
    this.chkUseDaysForHours.ImageAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("chkUseDaysForHours.ImageAlign"));
    this.chkUseDaysForHours.ImageIndex = ((int)(Rm.GetObject("chkUseDaysForHours.ImageIndex")));
    this.chkUseDaysForHours.ImeMode = (System.Windows.Forms.ImeMode)(Rm.GetObject("chkUseDaysForHours.ImeMode"));
    this.chkUseDaysForHours.Location = (System.Drawing.Point)(Rm.GetObject("chkUseDaysForHours.Location"));
    this.chkUseDaysForHours.Name = "chkUseDaysForHours";
    this.chkUseDaysForHours.RightToLeft = (System.Windows.Forms.RightToLeft)(Rm.GetObject("chkUseDaysForHours.RightToLeft"));
    this.chkUseDaysForHours.Size = (System.Drawing.Size)(Rm.GetObject("chkUseDaysForHours.Size"));
    this.chkUseDaysForHours.TabIndex = ((int)(Rm.GetObject("chkUseDaysForHours.TabIndex")));
    this.chkUseDaysForHours.Text = Rm.GetString("chkUseDaysForHours.Text");
    this.chkUseDaysForHours.TextAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("chkUseDaysForHours.TextAlign"));
    this.chkUseDaysForHours.Visible = ((bool)(Rm.GetObject("chkUseDaysForHours.Visible")));
    this.chkUseDaysForHours.CheckedChanged += new System.EventHandler(this.chkUseDaysForHours_CheckedChanged);
    //
    // radioFmtStatHHMMSS
    //
    this.radioFmtStatHHMMSS.AccessibleDescription = Rm.GetString("radioFmtStatHHMMSS.AccessibleDescription");
    this.radioFmtStatHHMMSS.AccessibleName = Rm.GetString("radioFmtStatHHMMSS.AccessibleName");
    this.radioFmtStatHHMMSS.Anchor = (System.Windows.Forms.AnchorStyles)(Rm.GetObject("radioFmtStatHHMMSS.Anchor"));
    this.radioFmtStatHHMMSS.Appearance = (System.Windows.Forms.Appearance)(Rm.GetObject("radioFmtStatHHMMSS.Appearance"));
    this.radioFmtStatHHMMSS.BackgroundImage = (System.Drawing.Image)(Rm.GetObject("radioFmtStatHHMMSS.BackgroundImage"));
    this.radioFmtStatHHMMSS.CheckAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("radioFmtStatHHMMSS.CheckAlign"));
    this.radioFmtStatHHMMSS.Dock = (System.Windows.Forms.DockStyle)(Rm.GetObject("radioFmtStatHHMMSS.Dock"));
    this.radioFmtStatHHMMSS.Enabled = ((bool)(Rm.GetObject("radioFmtStatHHMMSS.Enabled")));
    this.settingsError.SetError(this.radioFmtStatHHMMSS, Rm.GetString("radioFmtStatHHMMSS.Error"));
    this.radioFmtStatHHMMSS.FlatStyle = (System.Windows.Forms.FlatStyle)(Rm.GetObject("radioFmtStatHHMMSS.FlatStyle"));
    this.radioFmtStatHHMMSS.Font = (System.Drawing.Font)(Rm.GetObject("radioFmtStatHHMMSS.Font"));
    this.settingsError.SetIconAlignment(this.radioFmtStatHHMMSS, (System.Windows.Forms.ErrorIconAlignment)(Rm.GetObject("radioFmtStatHHMMSS.IconAlignment")));
    this.settingsError.SetIconPadding(this.radioFmtStatHHMMSS, ((int)(Rm.GetObject("radioFmtStatHHMMSS.IconPadding"))));
    this.radioFmtStatHHMMSS.Image = (System.Drawing.Image)(Rm.GetObject("radioFmtStatHHMMSS.Image"));
    this.radioFmtStatHHMMSS.ImageAlign = (System.Drawing.ContentAlignment)(Rm.GetObject("radioFmtStatHHMMSS.ImageAlign"));
    this.radioFmtStatHHMMSS.ImageIndex = ((int)(Rm.GetObject("radioFmtStatHHMMSS.ImageIndex")));
    this.radioFmtStatHHMMSS.ImeMode = (System.Windows.Forms.ImeMode)(Rm.GetObject("radioFmtStatHHMMSS.ImeMode"));
    this.radioFmtStatHHMMSS.Location = (System.Drawing.Point)(Rm.GetObject("radioFmtStatHHMMSS.Location"));
    this.radioFmtStatHHMMSS.Name = "radioFmtStatHHMMSS";
}

#endregion
    }
}
