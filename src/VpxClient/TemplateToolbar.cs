/*
 * Builds a toolbar of five template buttons whose properties come from the form's resource file,
 * then replaces their English tooltips with localized strings. Clicks are not handled here; each
 * one is passed up to the enclosing view.
 */
using System.Drawing;
using VpxClient.Common.Localization;
using EvteTo.CustomControls;
using EvteTo.CustomControls.Util;

namespace VpxClient {
   public class TemplateToolbar : ViewEx {
      private ButtonEx m_newButton;
      private ButtonEx m_renameButton;
      private ButtonEx m_deployButton;
      private ButtonEx m_cloneButton;
      private ButtonEx m_removeButton;

      private void InitializeComponent() {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VpxClient.TemplateToolbar));
         this.m_newButton = new EvteTo.CustomControls.ButtonEx();
         this.m_removeButton = new EvteTo.CustomControls.ButtonEx();
         this.m_renameButton = new EvteTo.CustomControls.ButtonEx();
         this.m_deployButton = new EvteTo.CustomControls.ButtonEx();
         this.m_cloneButton = new EvteTo.CustomControls.ButtonEx();
         this.SuspendLayout();
         // 
         // m_newButton
         // 
         this.m_newButton.AcceptButton = true;
         this.m_newButton.AccessibleDescription = resources.GetString("m_newButton.AccessibleDescription");
         this.m_newButton.AccessibleName = resources.GetString("m_newButton.AccessibleName");
         this.m_newButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_newButton.Anchor")));
         this.m_newButton.AntiAliasedText = false;
         this.m_newButton.AutoArrange = true;
         this.m_newButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_newButton.BackgroundImage")));
         this.m_newButton.BackgroundImageEx = ((Bitmap)(resources.GetObject("m_newButton.BackgroundImageEx")));
         this.m_newButton.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.m_newButton.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.Centered;
         this.m_newButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_newButton.Dock")));
         this.m_newButton.DownArrowImage = null;
         this.m_newButton.DownStateColor = System.Drawing.SystemColors.Control;
         this.m_newButton.DXRgn = 0;
         this.m_newButton.Enabled = ((bool)(resources.GetObject("m_newButton.Enabled")));
         this.m_newButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_newButton.FlatStyle")));
         this.m_newButton.Font = ((System.Drawing.Font)(resources.GetObject("m_newButton.Font")));
         this.m_newButton.GapBorder = 4;
         this.m_newButton.GapEx = 0;
         this.m_newButton.GapParent = 0;
         this.m_newButton.GroupID = 0;
         this.m_newButton.HasBorder = true;
         this.m_newButton.HasSeparator = false;
         this.m_newButton.HasText = true;
         this.m_newButton.ID = "New";
         this.m_newButton.Image = ((System.Drawing.Image)(resources.GetObject("m_newButton.Image")));
         this.m_newButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_newButton.ImageAlign")));
         this.m_newButton.ImageCount = 4;
         this.m_newButton.ImageIndex = ((int)(resources.GetObject("m_newButton.ImageIndex")));
         this.m_newButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_newButton.ImeMode")));
         this.m_newButton.Location = ((System.Drawing.Point)(resources.GetObject("m_newButton.Location")));
         this.m_newButton.Name = "m_newButton";
         this.m_newButton.NormalStateColor = System.Drawing.SystemColors.ControlDark;
         this.m_newButton.RgnStyle = EvteTo.CustomControls.ButtonRgnStyle.Off;
         this.m_newButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_newButton.RightToLeft")));
         this.m_newButton.Size = ((System.Drawing.Size)(resources.GetObject("m_newButton.Size")));
         this.m_newButton.State = EvteTo.CustomControls.ButtonState.Inactive;
         this.m_newButton.Style = EvteTo.CustomControls.ButtonStyle.Normal;
         this.m_newButton.StyleEx = 0L;
         this.m_newButton.TabIndex = ((int)(resources.GetObject("m_newButton.TabIndex")));
         this.m_newButton.TabStyleButton = false;
         this.m_newButton.Text = resources.GetString("m_newButton.Text");
         this.m_newButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_newButton.TextAlign")));
         this.m_newButton.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
         this.m_newButton.TextDownStateColor = System.Drawing.SystemColors.ControlText;
         this.m_newButton.TextOverStateColor = System.Drawing.SystemColors.ControlText;
         this.m_newButton.Tooltip = "New template";
         this.m_newButton.TransparentColor = System.Drawing.Color.Empty;
         this.m_newButton.UseAlphaOnMouseOver = false;
         this.m_newButton.Visible = ((bool)(resources.GetObject("m_newButton.Visible")));
         // 
         // m_removeButton
         // 
         this.m_removeButton.AcceptButton = true;
         this.m_removeButton.AccessibleDescription = resources.GetString("m_removeButton.AccessibleDescription");
         this.m_removeButton.AccessibleName = resources.GetString("m_removeButton.AccessibleName");
         this.m_removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_removeButton.Anchor")));
         this.m_removeButton.AntiAliasedText = false;
         this.m_removeButton.AutoArrange = true;
         this.m_removeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_removeButton.BackgroundImage")));
         this.m_removeButton.BackgroundImageEx = ((Bitmap)(resources.GetObject("m_removeButton.BackgroundImageEx")));
         this.m_removeButton.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.m_removeButton.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.Centered;
         this.m_removeButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_removeButton.Dock")));
         this.m_removeButton.DownArrowImage = null;
         this.m_removeButton.DownStateColor = System.Drawing.SystemColors.Control;
         this.m_removeButton.DXRgn = 0;
         this.m_removeButton.Enabled = ((bool)(resources.GetObject("m_removeButton.Enabled")));
         this.m_removeButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_removeButton.FlatStyle")));
         this.m_removeButton.Font = ((System.Drawing.Font)(resources.GetObject("m_removeButton.Font")));
         this.m_removeButton.GapBorder = 4;
         this.m_removeButton.GapEx = 0;
         this.m_removeButton.GapParent = 0;
         this.m_removeButton.GroupID = 0;
         this.m_removeButton.HasBorder = true;
         this.m_removeButton.HasSeparator = false;
         this.m_removeButton.HasText = true;
         this.m_removeButton.ID = "Remove";
         this.m_removeButton.Image = ((System.Drawing.Image)(resources.GetObject("m_removeButton.Image")));
         this.m_removeButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_removeButton.ImageAlign")));
         this.m_removeButton.ImageCount = 4;
         this.m_removeButton.ImageIndex = ((int)(resources.GetObject("m_removeButton.ImageIndex")));
         this.m_removeButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_removeButton.ImeMode")));
         this.m_removeButton.Location = ((System.Drawing.Point)(resources.GetObject("m_removeButton.Location")));
         this.m_removeButton.Name = "m_removeButton";
         this.m_removeButton.NormalStateColor = System.Drawing.SystemColors.ControlDark;
         this.m_removeButton.RgnStyle = EvteTo.CustomControls.ButtonRgnStyle.Off;
         this.m_removeButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_removeButton.RightToLeft")));
         this.m_removeButton.Size = ((System.Drawing.Size)(resources.GetObject("m_removeButton.Size")));
         this.m_removeButton.State = EvteTo.CustomControls.ButtonState.Inactive;
         this.m_removeButton.Style = EvteTo.CustomControls.ButtonStyle.Normal;
         this.m_removeButton.StyleEx = 0L;
         this.m_removeButton.TabIndex = ((int)(resources.GetObject("m_removeButton.TabIndex")));
         this.m_removeButton.TabStyleButton = false;
         this.m_removeButton.Text = resources.GetString("m_removeButton.Text");
         this.m_removeButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_removeButton.TextAlign")));
         this.m_removeButton.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
         this.m_removeButton.TextDownStateColor = System.Drawing.SystemColors.ControlText;
         this.m_removeButton.TextOverStateColor = System.Drawing.SystemColors.ControlText;
         this.m_removeButton.Tooltip = "Remove template";
         this.m_removeButton.TransparentColor = System.Drawing.Color.White;
         this.m_removeButton.UseAlphaOnMouseOver = false;
         this.m_removeButton.Visible = ((bool)(resources.GetObject("m_removeButton.Visible")));
         // 
         // m_renameButton
         // 
         this.m_renameButton.AcceptButton = true;
         this.m_renameButton.AccessibleDescription = resources.GetString("m_renameButton.AccessibleDescription");
         this.m_renameButton.AccessibleName = resources.GetString("m_renameButton.AccessibleName");
         this.m_renameButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_renameButton.Anchor")));
         this.m_renameButton.AntiAliasedText = false;
         this.m_renameButton.AutoArrange = true;
         this.m_renameButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_renameButton.BackgroundImage")));
         this.m_renameButton.BackgroundImageEx = ((Bitmap)(resources.GetObject("m_renameButton.BackgroundImageEx")));
         this.m_renameButton.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.m_renameButton.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.Centered;
         this.m_renameButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_renameButton.Dock")));
         this.m_renameButton.DownArrowImage = null;
         this.m_renameButton.DownStateColor = System.Drawing.SystemColors.Control;
         this.m_renameButton.DXRgn = 0;
         this.m_renameButton.Enabled = ((bool)(resources.GetObject("m_renameButton.Enabled")));
         this.m_renameButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_renameButton.FlatStyle")));
         this.m_renameButton.Font = ((System.Drawing.Font)(resources.GetObject("m_renameButton.Font")));
         this.m_renameButton.GapBorder = 4;
         this.m_renameButton.GapEx = 0;
         this.m_renameButton.GapParent = 0;
         this.m_renameButton.GroupID = 0;
         this.m_renameButton.HasBorder = true;
         this.m_renameButton.HasSeparator = false;
         this.m_renameButton.HasText = true;
         this.m_renameButton.ID = "Rename";
         this.m_renameButton.Image = ((System.Drawing.Image)(resources.GetObject("m_renameButton.Image")));
         this.m_renameButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_renameButton.ImageAlign")));
         this.m_renameButton.ImageCount = 4;
         this.m_renameButton.ImageIndex = ((int)(resources.GetObject("m_renameButton.ImageIndex")));
         this.m_renameButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_renameButton.ImeMode")));
         this.m_renameButton.Location = ((System.Drawing.Point)(resources.GetObject("m_renameButton.Location")));
         this.m_renameButton.Name = "m_renameButton";
         this.m_renameButton.NormalStateColor = System.Drawing.SystemColors.ControlDark;
         this.m_renameButton.RgnStyle = EvteTo.CustomControls.ButtonRgnStyle.Off;
         this.m_renameButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_renameButton.RightToLeft")));
         this.m_renameButton.Size = ((System.Drawing.Size)(resources.GetObject("m_renameButton.Size")));
         this.m_renameButton.State = EvteTo.CustomControls.ButtonState.Inactive;
         this.m_renameButton.Style = EvteTo.CustomControls.ButtonStyle.Normal;
         this.m_renameButton.StyleEx = 0L;
         this.m_renameButton.TabIndex = ((int)(resources.GetObject("m_renameButton.TabIndex")));
         this.m_renameButton.TabStyleButton = false;
         this.m_renameButton.Text = resources.GetString("m_renameButton.Text");
         this.m_renameButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_renameButton.TextAlign")));
         this.m_renameButton.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
         this.m_renameButton.TextDownStateColor = System.Drawing.SystemColors.ControlText;
         this.m_renameButton.TextOverStateColor = System.Drawing.SystemColors.ControlText;
         this.m_renameButton.Tooltip = "Rename template";
         this.m_renameButton.TransparentColor = System.Drawing.Color.White;
         this.m_renameButton.UseAlphaOnMouseOver = false;
         this.m_renameButton.Visible = ((bool)(resources.GetObject("m_renameButton.Visible")));
         // 
         // m_deployButton
         // 
         this.m_deployButton.AcceptButton = true;
         this.m_deployButton.AccessibleDescription = resources.GetString("m_deployButton.AccessibleDescription");
         this.m_deployButton.AccessibleName = resources.GetString("m_deployButton.AccessibleName");
         this.m_deployButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_deployButton.Anchor")));
         this.m_deployButton.AntiAliasedText = false;
         this.m_deployButton.AutoArrange = true;
         this.m_deployButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_deployButton.BackgroundImage")));
         this.m_deployButton.BackgroundImageEx = ((Bitmap)(resources.GetObject("m_deployButton.BackgroundImageEx")));
         this.m_deployButton.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.m_deployButton.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.Centered;
         this.m_deployButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_deployButton.Dock")));
         this.m_deployButton.DownArrowImage = null;
         this.m_deployButton.DownStateColor = System.Drawing.SystemColors.Control;
         this.m_deployButton.DXRgn = 0;
         this.m_deployButton.Enabled = ((bool)(resources.GetObject("m_deployButton.Enabled")));
         this.m_deployButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_deployButton.FlatStyle")));
         this.m_deployButton.Font = ((System.Drawing.Font)(resources.GetObject("m_deployButton.Font")));
         this.m_deployButton.GapBorder = 4;
         this.m_deployButton.GapEx = 0;
         this.m_deployButton.GapParent = 0;
         this.m_deployButton.GroupID = 0;
         this.m_deployButton.HasBorder = true;
         this.m_deployButton.HasSeparator = false;
         this.m_deployButton.HasText = true;
         this.m_deployButton.ID = "Deploy";
         this.m_deployButton.Image = ((System.Drawing.Image)(resources.GetObject("m_deployButton.Image")));
         this.m_deployButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_deployButton.ImageAlign")));
         this.m_deployButton.ImageCount = 4;
         this.m_deployButton.ImageIndex = ((int)(resources.GetObject("m_deployButton.ImageIndex")));
         this.m_deployButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_deployButton.ImeMode")));
         this.m_deployButton.Location = ((System.Drawing.Point)(resources.GetObject("m_deployButton.Location")));
         this.m_deployButton.Name = "m_deployButton";
         this.m_deployButton.NormalStateColor = System.Drawing.SystemColors.ControlDark;
         this.m_deployButton.RgnStyle = EvteTo.CustomControls.ButtonRgnStyle.Off;
         this.m_deployButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_deployButton.RightToLeft")));
         this.m_deployButton.Size = ((System.Drawing.Size)(resources.GetObject("m_deployButton.Size")));
         this.m_deployButton.State = EvteTo.CustomControls.ButtonState.Inactive;
         this.m_deployButton.Style = EvteTo.CustomControls.ButtonStyle.Normal;
         this.m_deployButton.StyleEx = 0L;
         this.m_deployButton.TabIndex = ((int)(resources.GetObject("m_deployButton.TabIndex")));
         this.m_deployButton.TabStyleButton = false;
         this.m_deployButton.Text = resources.GetString("m_deployButton.Text");
         this.m_deployButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_deployButton.TextAlign")));
         this.m_deployButton.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
         this.m_deployButton.TextDownStateColor = System.Drawing.SystemColors.ControlText;
         this.m_deployButton.TextOverStateColor = System.Drawing.SystemColors.ControlText;
         this.m_deployButton.Tooltip = "Deploy Virtual Machine from this Template";
         this.m_deployButton.TransparentColor = System.Drawing.Color.Empty;
         this.m_deployButton.UseAlphaOnMouseOver = false;
         this.m_deployButton.Visible = ((bool)(resources.GetObject("m_deployButton.Visible")));
         // 
         // m_cloneButton
         // 
         this.m_cloneButton.AcceptButton = true;
         this.m_cloneButton.AccessibleDescription = resources.GetString("m_cloneButton.AccessibleDescription");
         this.m_cloneButton.AccessibleName = resources.GetString("m_cloneButton.AccessibleName");
         this.m_cloneButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cloneButton.Anchor")));
         this.m_cloneButton.AntiAliasedText = false;
         this.m_cloneButton.AutoArrange = true;
         this.m_cloneButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cloneButton.BackgroundImage")));
         this.m_cloneButton.BackgroundImageEx = ((Bitmap)(resources.GetObject("m_cloneButton.BackgroundImageEx")));
         this.m_cloneButton.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.m_cloneButton.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.Centered;
         this.m_cloneButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cloneButton.Dock")));
         this.m_cloneButton.DownArrowImage = null;
         this.m_cloneButton.DownStateColor = System.Drawing.SystemColors.Control;
         this.m_cloneButton.DXRgn = 0;
         this.m_cloneButton.Enabled = ((bool)(resources.GetObject("m_cloneButton.Enabled")));
         this.m_cloneButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cloneButton.FlatStyle")));
         this.m_cloneButton.Font = ((System.Drawing.Font)(resources.GetObject("m_cloneButton.Font")));
         this.m_cloneButton.GapBorder = 4;
         this.m_cloneButton.GapEx = 0;
         this.m_cloneButton.GapParent = 0;
         this.m_cloneButton.GroupID = 0;
         this.m_cloneButton.HasBorder = true;
         this.m_cloneButton.HasSeparator = false;
         this.m_cloneButton.HasText = true;
         this.m_cloneButton.ID = "Clone";
         this.m_cloneButton.Image = ((System.Drawing.Image)(resources.GetObject("m_cloneButton.Image")));
         this.m_cloneButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cloneButton.ImageAlign")));
         this.m_cloneButton.ImageCount = 4;
         this.m_cloneButton.ImageIndex = ((int)(resources.GetObject("m_cloneButton.ImageIndex")));
         this.m_cloneButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cloneButton.ImeMode")));
         this.m_cloneButton.Location = ((System.Drawing.Point)(resources.GetObject("m_cloneButton.Location")));
         this.m_cloneButton.Name = "m_cloneButton";
         this.m_cloneButton.NormalStateColor = System.Drawing.SystemColors.ControlDark;
         this.m_cloneButton.RgnStyle = EvteTo.CustomControls.ButtonRgnStyle.Off;
         this.m_cloneButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cloneButton.RightToLeft")));
         this.m_cloneButton.Size = ((System.Drawing.Size)(resources.GetObject("m_cloneButton.Size")));
         this.m_cloneButton.State = EvteTo.CustomControls.ButtonState.Inactive;
         this.m_cloneButton.Style = EvteTo.CustomControls.ButtonStyle.Normal;
         this.m_cloneButton.StyleEx = 0L;
         this.m_cloneButton.TabIndex = ((int)(resources.GetObject("m_cloneButton.TabIndex")));
         this.m_cloneButton.TabStyleButton = false;
         this.m_cloneButton.Text = resources.GetString("m_cloneButton.Text");
         this.m_cloneButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cloneButton.TextAlign")));
         this.m_cloneButton.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
         this.m_cloneButton.TextDownStateColor = System.Drawing.SystemColors.ControlText;
         this.m_cloneButton.TextOverStateColor = System.Drawing.SystemColors.ControlText;
         this.m_cloneButton.Tooltip = "Clone this Template";
         this.m_cloneButton.TransparentColor = System.Drawing.Color.White;
         this.m_cloneButton.UseAlphaOnMouseOver = false;
         this.m_cloneButton.Visible = ((bool)(resources.GetObject("m_cloneButton.Visible")));
         // 
         // TemplateToolbar
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.BottomSeparator = true;
         this.Buttons.Add(this.m_newButton);
         this.Buttons.Add(this.m_deployButton);
         this.Buttons.Add(this.m_cloneButton);
         this.Buttons.Add(this.m_removeButton);
         this.Buttons.Add(this.m_renameButton);
         this.ButtonsStartPosition = new System.Drawing.Point(4, 2);
         this.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.Centered;
         this.Controls.Add(this.m_newButton);
         this.Controls.Add(this.m_removeButton);
         this.Controls.Add(this.m_renameButton);
         this.Controls.Add(this.m_deployButton);
         this.Controls.Add(this.m_cloneButton);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.GapBetweenButtons = 2;
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "TemplateToolbar";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.ViewType = EvteTo.CustomControls.ViewType.VScrollBar;
         this.ResumeLayout(false);
      }

      public TemplateToolbar() {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();

         // This runs after InitializeComponent, so these localized tooltips overwrite the fixed
         // English ones set there.
         m_newButton.Tooltip = Resource.GetString("vpxClient.TemplateToolbar.NewTemplate");
         m_removeButton.Tooltip = Resource.GetString("vpxClient.TemplateToolbar.RemoveTemplate");
         m_renameButton.Tooltip = Resource.GetString("vpxClient.TemplateToolbar.RenameTemplate");
         m_deployButton.Tooltip = Resource.GetString("vpxClient.TemplateToolbar.DeployTemplate");
         m_cloneButton.Tooltip = Resource.GetString("vpxClient.TemplateToolbar.CloneTemplate");
      }

      //------------------------------------------------------------------------
      public override void PostInit() {
         // These steps run in order: text options, then button arrangement, then tooltips, then
         // the size is recalculated.
         base.SetButtonsTextOptions();
         DoAutoArrangeButtons();
         base.SetButtonsTooltip();
         base.RecalcSize(30);
      }

      //------------------------------------------------------------------------
      public override void OnButtonClicked(ButtonEx button) {
         // If no parent view is found, the click is silently dropped.
         ViewEx vi4Bar = ViewA.GetParent(this);
         if (vi4Bar != null)
            vi4Bar.ButtonClicked(button);
      }
   }

}
