/*
 * Provides the event toolbar, a toolbar view with a single export button. Clicks on that button
 * are passed up to the enclosing view. In EventPropView, ButtonClicked matches the button ID
 * "Export" and opens the export dialog. The toolbar's settings are saved to and read from the same
 * preferences entry.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.CustomControls.Util;
using Resource = VpxClient.Common.Localization.Resource;


namespace VpxClient {
   /// <summary>
   /// Implements a ToolbarView for events
   /// </summary>
   ///
   public class EventToolbar : EvteTo.CustomControls.ViewEx {
      /// <summary>
      /// Its designer-set ID "Export" is the value EventPropView.ButtonClicked switches on.
      /// </summary>
      private ButtonEx m_exportButton;

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VpxClient.EventToolbar));
         this.m_exportButton = new EvteTo.CustomControls.ButtonEx();
         this.SuspendLayout();
         // 
         // m_exportButton
         // 
         this.m_exportButton.AcceptButton = true;
         this.m_exportButton.AccessibleDescription = resources.GetString("m_exportButton.AccessibleDescription");
         this.m_exportButton.AccessibleName = resources.GetString("m_exportButton.AccessibleName");
         this.m_exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_exportButton.Anchor")));
         this.m_exportButton.AntiAliasedText = false;
         this.m_exportButton.AutoArrange = true;
         this.m_exportButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_exportButton.BackgroundImage")));
         this.m_exportButton.BackgroundImageEx = ((System.Drawing.Bitmap)(resources.GetObject("m_exportButton.BackgroundImageEx")));
         this.m_exportButton.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.m_exportButton.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.ButtonTextShowAll;
         this.m_exportButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_exportButton.Dock")));
         this.m_exportButton.DownArrowImage = null;
         this.m_exportButton.DownStateColor = System.Drawing.SystemColors.Control;
         this.m_exportButton.DXRgn = 0;
         this.m_exportButton.Enabled = ((bool)(resources.GetObject("m_exportButton.Enabled")));
         this.m_exportButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_exportButton.FlatStyle")));
         this.m_exportButton.Font = ((System.Drawing.Font)(resources.GetObject("m_exportButton.Font")));
         this.m_exportButton.GapBorder = 4;
         this.m_exportButton.GapEx = 0;
         this.m_exportButton.GapParent = 0;
         this.m_exportButton.GroupID = 0;
         this.m_exportButton.HasBorder = true;
         this.m_exportButton.HasSeparator = false;
         this.m_exportButton.HasText = true;
         this.m_exportButton.ID = "Export";
         this.m_exportButton.Image = ((System.Drawing.Image)(resources.GetObject("m_exportButton.Image")));
         this.m_exportButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_exportButton.ImageAlign")));
         this.m_exportButton.ImageCount = 4;
         this.m_exportButton.ImageIndex = ((int)(resources.GetObject("m_exportButton.ImageIndex")));
         this.m_exportButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_exportButton.ImeMode")));
         this.m_exportButton.Location = ((System.Drawing.Point)(resources.GetObject("m_exportButton.Location")));
         this.m_exportButton.Name = "m_exportButton";
         this.m_exportButton.NormalStateColor = System.Drawing.SystemColors.ControlDark;
         this.m_exportButton.RgnStyle = EvteTo.CustomControls.ButtonRgnStyle.Fixed;
         this.m_exportButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_exportButton.RightToLeft")));
         this.m_exportButton.Size = ((System.Drawing.Size)(resources.GetObject("m_exportButton.Size")));
         this.m_exportButton.State = EvteTo.CustomControls.ButtonState.Normal;
         this.m_exportButton.Style = EvteTo.CustomControls.ButtonStyle.PushButton;
         this.m_exportButton.StyleEx = 0L;
         this.m_exportButton.TabIndex = ((int)(resources.GetObject("m_exportButton.TabIndex")));
         this.m_exportButton.TabStyleButton = false;
         this.m_exportButton.Text = resources.GetString("m_exportButton.Text");
         this.m_exportButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_exportButton.TextAlign")));
         this.m_exportButton.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
         this.m_exportButton.TextDownStateColor = System.Drawing.SystemColors.ControlText;
         this.m_exportButton.TextOverStateColor = System.Drawing.SystemColors.ControlText;
         this.m_exportButton.Tooltip = "Save Events to File";
         this.m_exportButton.TransparentColor = System.Drawing.Color.Aqua;
         this.m_exportButton.UseAlphaOnMouseOver = false;
         this.m_exportButton.Visible = ((bool)(resources.GetObject("m_exportButton.Visible")));
         // 
         // EventToolbar
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoArrangeButtons = false;
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.BottomSeparator = true;
         this.Buttons.Add(this.m_exportButton);
         this.ButtonsStartPosition = new System.Drawing.Point(4, 2);
         this.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.ButtonTextShowAll;
         this.Controls.Add(this.m_exportButton);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.GapBetweenButtons = 2;
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "EventToolbar";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.ViewType = EvteTo.CustomControls.ViewType.ToolbarView;
         this.ResumeLayout(false);

      }
      #endregion Component Designer generated code


      #region Construction
      /// <summary>
      /// Constructor
      /// </summary>
      ///
      public EventToolbar() {
         InitializeComponent();

         // Runs after InitializeComponent so the localized tooltip and resource image replace the
         // designer values; ImageCount goes from 4 to 1.
         m_exportButton.Tooltip = Resource.GetString("vpxClient.EventToolbar.SaveEventsToFile");
         m_exportButton.ImageCount = 1;
         m_exportButton.BackgroundImageEx = (System.Drawing.Bitmap)Resource.GetImage("buttons/export-maps");
      }
      #endregion Construction


      #region Public operations
      /// <summary>
      /// Save toolbar property to registry
      /// </summary>
      ///
      /// <see cref="EvteTo.CustomControls.ViewEx.SaveToolbarProp"/>
      public override void SaveToolbarProp() {
         // Writes to the same Preferences, "UI", "EventToolbarProp" entry that GetToolbarProp
         // reads.
         base.SaveToolbarProp(VpxClient.Common.Util.Helper.VpxClientKey.Preferences,
                              "UI", "EventToolbarProp");
      }

      /// <summary>
      /// Get toolbar property
      /// </summary>
      ///
      /// <see cref="EvteTo.CustomControls.ViewEx.GetToolbarProp"/>
      public override void GetToolbarProp() {
         base.GetToolbarProp(VpxClient.Common.Util.Helper.VpxClientKey.Preferences,
                             "UI", "EventToolbarProp");
         if (Visible) {
                  // Only when visible, the toolbar is resized to 30 and the parent, cast to
                  // ViewEx, rearranges its buttons.
                  RecalcSize(30);
                   ((ViewEx)Parent).DoAutoArrangeButtons();
         }
      }

      /// <summary>
      /// Button click event handler
      /// </summary>
      ///
      public override void OnButtonClicked(ButtonEx button) {
         ViewEx view;

         // With no parent view found, the click is ignored.
         view = ViewA.GetParent(this);
         if (view != null) {
            view.ButtonClicked(button);
         }
      }

      #endregion Public operations
   }
}
