/*
 * Builds a toolbar of three buttons whose layout, images and text come from a resource manager
 * keyed by control name, then replaces their tooltips with localized strings. Toolbar settings are
 * saved and loaded under one preferences key path. Loading also resizes the toolbar and asks the
 * parent view to re-arrange buttons. Clicks are passed up to the enclosing view rather than
 * handled here.
 */
using System.ComponentModel;

using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using static VpxClient.Common.Util.Helper;

namespace VpxClient
{
   public class TaskToolbar : EvteTo.CustomControls.ViewEx
   {
      ButtonEx m_newButton;
      ButtonEx m_rescheduleButton;
      ButtonEx m_removeButton;

      /// <summary>
      /// All buttons are configured between SuspendLayout and ResumeLayout(false), so no layout
      /// pass runs midway; each is added to both Buttons and Controls.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TaskToolbar));
         this.m_newButton = new EvteTo.CustomControls.ButtonEx();
         this.m_rescheduleButton = new EvteTo.CustomControls.ButtonEx();
         this.m_removeButton = new EvteTo.CustomControls.ButtonEx();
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
         this.m_newButton.BackgroundImageEx = ((System.Drawing.Bitmap)(resources.GetObject("m_newButton.BackgroundImageEx")));
         this.m_newButton.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.m_newButton.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.AlignLeft;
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
         this.m_newButton.RgnStyle = ((EvteTo.CustomControls.ButtonRgnStyle)(0));
         this.m_newButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_newButton.RightToLeft")));
         this.m_newButton.Size = ((System.Drawing.Size)(resources.GetObject("m_newButton.Size")));
         this.m_newButton.State = EvteTo.CustomControls.ButtonState.Normal;
         this.m_newButton.Style = EvteTo.CustomControls.ButtonStyle.Normal;
         this.m_newButton.StyleEx = ((long)(0));
         this.m_newButton.TabIndex = ((int)(resources.GetObject("m_newButton.TabIndex")));
         this.m_newButton.TabStyleButton = false;
         this.m_newButton.Text = resources.GetString("m_newButton.Text");
         this.m_newButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_newButton.TextAlign")));
         this.m_newButton.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
         this.m_newButton.TextDownStateColor = System.Drawing.SystemColors.ControlText;
         this.m_newButton.TextOverStateColor = System.Drawing.SystemColors.ControlText;
         this.m_newButton.Tooltip = "New task";
         this.m_newButton.TransparentColor = System.Drawing.Color.White;
         this.m_newButton.UseAlphaOnMouseOver = false;
         this.m_newButton.Visible = ((bool)(resources.GetObject("m_newButton.Visible")));
         //
         // m_rescheduleButton
         //
         this.m_rescheduleButton.AcceptButton = true;
         this.m_rescheduleButton.AccessibleDescription = resources.GetString("m_rescheduleButton.AccessibleDescription");
         this.m_rescheduleButton.AccessibleName = resources.GetString("m_rescheduleButton.AccessibleName");
         this.m_rescheduleButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_rescheduleButton.Anchor")));
         this.m_rescheduleButton.AntiAliasedText = false;
         this.m_rescheduleButton.AutoArrange = true;
         this.m_rescheduleButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_rescheduleButton.BackgroundImage")));
         this.m_rescheduleButton.BackgroundImageEx = ((System.Drawing.Bitmap)(resources.GetObject("m_rescheduleButton.BackgroundImageEx")));
         this.m_rescheduleButton.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.m_rescheduleButton.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.AlignLeft;
         this.m_rescheduleButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_rescheduleButton.Dock")));
         this.m_rescheduleButton.DownArrowImage = null;
         this.m_rescheduleButton.DownStateColor = System.Drawing.SystemColors.Control;
         this.m_rescheduleButton.DXRgn = 0;
         this.m_rescheduleButton.Enabled = ((bool)(resources.GetObject("m_rescheduleButton.Enabled")));
         this.m_rescheduleButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_rescheduleButton.FlatStyle")));
         this.m_rescheduleButton.Font = ((System.Drawing.Font)(resources.GetObject("m_rescheduleButton.Font")));
         this.m_rescheduleButton.GapBorder = 4;
         this.m_rescheduleButton.GapEx = 0;
         this.m_rescheduleButton.GapParent = 0;
         this.m_rescheduleButton.GroupID = 0;
         this.m_rescheduleButton.HasBorder = true;
         this.m_rescheduleButton.HasSeparator = false;
         this.m_rescheduleButton.HasText = true;
         this.m_rescheduleButton.ID = "Reschedule";
         this.m_rescheduleButton.Image = ((System.Drawing.Image)(resources.GetObject("m_rescheduleButton.Image")));
         this.m_rescheduleButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rescheduleButton.ImageAlign")));
         this.m_rescheduleButton.ImageCount = 4;
         this.m_rescheduleButton.ImageIndex = ((int)(resources.GetObject("m_rescheduleButton.ImageIndex")));
         this.m_rescheduleButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_rescheduleButton.ImeMode")));
         this.m_rescheduleButton.Location = ((System.Drawing.Point)(resources.GetObject("m_rescheduleButton.Location")));
         this.m_rescheduleButton.Name = "m_rescheduleButton";
         this.m_rescheduleButton.NormalStateColor = System.Drawing.SystemColors.ControlDark;
         this.m_rescheduleButton.RgnStyle = ((EvteTo.CustomControls.ButtonRgnStyle)(0));
         this.m_rescheduleButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_rescheduleButton.RightToLeft")));
         this.m_rescheduleButton.Size = ((System.Drawing.Size)(resources.GetObject("m_rescheduleButton.Size")));
         this.m_rescheduleButton.State = EvteTo.CustomControls.ButtonState.Normal;
         this.m_rescheduleButton.Style = EvteTo.CustomControls.ButtonStyle.Normal;
         this.m_rescheduleButton.StyleEx = ((long)(0));
         this.m_rescheduleButton.TabIndex = ((int)(resources.GetObject("m_rescheduleButton.TabIndex")));
         this.m_rescheduleButton.TabStyleButton = false;
         this.m_rescheduleButton.Text = resources.GetString("m_rescheduleButton.Text");
         this.m_rescheduleButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_rescheduleButton.TextAlign")));
         this.m_rescheduleButton.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
         this.m_rescheduleButton.TextDownStateColor = System.Drawing.SystemColors.ControlText;
         this.m_rescheduleButton.TextOverStateColor = System.Drawing.SystemColors.ControlText;
         this.m_rescheduleButton.Tooltip = "Properties";
         this.m_rescheduleButton.TransparentColor = System.Drawing.Color.White;
         this.m_rescheduleButton.UseAlphaOnMouseOver = false;
         this.m_rescheduleButton.Visible = ((bool)(resources.GetObject("m_rescheduleButton.Visible")));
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
         this.m_removeButton.BackgroundImageEx = ((System.Drawing.Bitmap)(resources.GetObject("m_removeButton.BackgroundImageEx")));
         this.m_removeButton.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.m_removeButton.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.AlignLeft;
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
         this.m_removeButton.RgnStyle = ((EvteTo.CustomControls.ButtonRgnStyle)(0));
         this.m_removeButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_removeButton.RightToLeft")));
         this.m_removeButton.Size = ((System.Drawing.Size)(resources.GetObject("m_removeButton.Size")));
         this.m_removeButton.State = EvteTo.CustomControls.ButtonState.Normal;
         this.m_removeButton.Style = EvteTo.CustomControls.ButtonStyle.Normal;
         this.m_removeButton.StyleEx = ((long)(0));
         this.m_removeButton.TabIndex = ((int)(resources.GetObject("m_removeButton.TabIndex")));
         this.m_removeButton.TabStyleButton = false;
         this.m_removeButton.Text = resources.GetString("m_removeButton.Text");
         this.m_removeButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_removeButton.TextAlign")));
         this.m_removeButton.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
         this.m_removeButton.TextDownStateColor = System.Drawing.SystemColors.ControlText;
         this.m_removeButton.TextOverStateColor = System.Drawing.SystemColors.ControlText;
         this.m_removeButton.Tooltip = "Remove task";
         this.m_removeButton.TransparentColor = System.Drawing.Color.White;
         this.m_removeButton.UseAlphaOnMouseOver = false;
         this.m_removeButton.Visible = ((bool)(resources.GetObject("m_removeButton.Visible")));
         //
         // TaskToolbar
         //
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.BottomSeparator = true;
         this.Buttons.Add(this.m_newButton);
         this.Buttons.Add(this.m_rescheduleButton);
         this.Buttons.Add(this.m_removeButton);
         this.ButtonsStartPosition = new System.Drawing.Point(4, 2);
         this.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.AlignLeft;
         this.Controls.Add(this.m_newButton);
         this.Controls.Add(this.m_rescheduleButton);
         this.Controls.Add(this.m_removeButton);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.GapBetweenButtons = 2;
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "TaskToolbar";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.ViewType = EvteTo.CustomControls.ViewType.EmbeddedControl;
         this.ResumeLayout(false);

      }

      public TaskToolbar()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();

         // Replaces the fixed English tooltips set in InitializeComponent with localized text, so
         // it must run after that call.
         m_newButton.Tooltip = Resource.GetString("vpxClient.TaskToolbar.NewTask");
         m_rescheduleButton.Tooltip = Resource.GetString("vpxClient.TaskToolbar.Properties");
         m_removeButton.Tooltip = Resource.GetString("vpxClient.TaskToolbar.RemoveTask");
      }

      #region Toolbar Properties
      public override void SaveToolbarProp()
      {
         // Save and load use the same key path; changing it here alone would stop saved layouts
         // from being restored.
         SaveToolbarProp(VpxClientKey.Preferences, "UI", "ScheduledTasksToolbarProp");
      }

      public override void GetToolbarProp()
      {
         // Loads first so RecalcSize works from the restored button settings.
         GetToolbarProp(VpxClientKey.Preferences, "UI", "ScheduledTasksToolbarProp");

         // the button sizes can be changed in preferences hence recalc the size and sync up the layout
         if (Visible)
         {
            // Only when visible: the parent is cast without a null check, so a hidden, unparented
            // toolbar would throw here.
            RecalcSize(30);
            ((EvteTo.CustomControls.ViewEx)Parent).DoAutoArrangeButtons();
         }
      }
      #endregion
      #region Button Handler

      /// <summary>
      /// Clicks are delegated upward instead of being acted on in this toolbar.
      /// </summary>
      public override void OnButtonClicked(ButtonEx button)
      {
         // Fire click event in parent view
         EvteTo.CustomControls.ViewEx v = EvteTo.CustomControls.Util.ViewA.GetParent(this);
         // A toolbar with no enclosing view drops the click.
         if (v != null)
         {
            v.ButtonClicked(button);
         }
      }

      #endregion
   }
}
