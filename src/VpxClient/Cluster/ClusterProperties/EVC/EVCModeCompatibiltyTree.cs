using System;
using QuabeVia;
using VpxClientCommon;
using EvteTo.CustomControls;
using VmomiSupport;

namespace VpxClient.Cluster.ClusterProperties.EVC
{
   /// <summary>
   /// A control that is used to validate a specified EVC mode and will allow the user
   /// to see errors and warnings that may result from setting a cluster to the specified EVC mode.
   /// </summary>
   public class EVCModeCompatibiltyTree : CopyToClipboardList
   {
       #region Class variables
      //Please *PAY ATTENTION* to the order your images
      //are being added to the columns
      private const int ALERT_ICON = 0;      
      private const int HOST_ICON = 1;      
      private const int SUCCESS_ICON = 2;      
      private const int WARNING_ICON = 3;      
      /// <summary>
      /// Added to each host row's existing indentation, so hosts sit under their issue row.
      /// </summary>
      private const int HOST_LIST_INDENT = 20;
      #endregion

      #region Private Members
      private IClusterEVCEditor mEditor;
      /// <summary>
      /// The mode last given to ValidateEVCMode: the one the mode combo box holds.
      /// </summary>
      private EVCMode mValidatedMode;
      private System.ComponentModel.IContainer components = null;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderExInvisible;
      /// <summary>
      /// Indicate if EVC Mode is valid for the selected cluster
      /// </summary>
      public event ValidationCompletedHandler ValidationCompleted;    
      #endregion

      #region Constructors

      /// <summary>
      /// Constructor.
      /// </summary>
      public EVCModeCompatibiltyTree()
      {
         InitializeComponent();
         // These four calls fix the image indices: alert 0, host 1, success 2, warning 3.
         // Reordering them without changing the constants shows the wrong icon on every row.
         mColumnHeaderExInvisible.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/VMotionCompatibility/alert"));
         mColumnHeaderExInvisible.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/host"));
         mColumnHeaderExInvisible.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/VMotionCompatibility/normal"));
         mColumnHeaderExInvisible.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/VMotionCompatibility/warning"));
      }
      #endregion

      #region Public Methods
      /// <summary>
      /// Initializes a EVCModeCompatibiltyTree with an interface to query issues caused
      /// by cluster hosts when trying to set a specific EVC mode in the cluster.
      /// </summary>
      /// <param name="editor">The interface that allows this control to query issues</param>
      public void Initialize(IClusterEVCEditor editor)
      {
         this.mEditor = editor;
      }
      /// <summary>
      /// Validate an EVC Mode and update with the new compat status flag.
      /// </summary>
      /// <param name="evcMode"></param>
      public void ValidateEVCMode(Object evcMode)
      {
         EVCMode mode = evcMode as EVCMode;
         if (mode == null)
         {
            // The tree is left untouched. The form has already disabled OK, so it stays disabled.
            VpxDebug.Assert(false, "Non EVCMode object passed to ValidateEVCMode");
            return;
         }
         if (mEditor == null)
         {
            VpxDebug.Assert(false, "ValidateEVCMode invoked without first initializing EVCModeCompatibilityTree with an editor");
            return;
         }

         // Old rows are replaced by a single "validating" row while the editor works. The result
         // may come back later and on another thread.
         this.Items.Clear();

         System.Windows.Forms.ListViewItem item = this.AddItem(Common.Localization.Resource.GetString("EVC.CompatTree.Validating"), -1);
         item.Tag = new ItemInfo();
         this.AddChildItem(item, -1);
         mValidatedMode = mode;
         mEditor.GetCompatIssuesForMode(mode, OnCompatIssuesRetrieved);
      }
      #endregion

      #region Private Methods
      /// <summary>
      /// Helper method invoked by the editor interface when it receives the results
      /// of validating cluster hosts to see if they are capable of entering the EVC mode
      /// being validated.
      /// </summary>
      /// <param name="result">The result of the EVC mode validation</param>
      void OnCompatIssuesRetrieved(EVCCompatCheckResult result)
      {
         // A result that arrives after the control is disposed is dropped.
         if (this.Disposing  || this.IsDisposed)
         {
            return;
         }
         if (this.InvokeRequired)
         {
            // Controls may only be changed on the thread that owns them. BeginInvoke queues the
            // drawing there without blocking the caller.
            this.BeginInvoke(new QuabeVia.NotifyHandler<EVCCompatCheckResult>(DrawCompatTree), result);
            return;
         }
         DrawCompatTree(result);
      }
      
      /// <summary>
      /// This method is called to draw the results of the validation
      /// </summary>
      /// <param name="result"></param>
      private void DrawCompatTree(EVCCompatCheckResult result)
      {
         //if user changes their mind and changes the combobox again
         //we need to make sure that this data is ignored.
         if (result.Mode.ConfiguredMode == mValidatedMode.ConfiguredMode)
         {
            // Results for a mode that is no longer selected skip all drawing and raise no event.
            System.Collections.Generic.List<EVCCompatIssue> issueList = result.EVCCompatIssueList;
            this.BeginUpdate();
            this.Items.Clear();
            // A null or empty list means success. Nothing here checks result.Blocker, which stays
            // false for an empty result.
            if (issueList != null && issueList.Count != 0)
            {
               
               //if there were issues that do not preclude us from entering this mode we *always*
               //display a warning icon.  The user can expand the EVC row to see the error message
               //and the hosts that are causing the issue
               foreach (EVCCompatIssue compatIssue in issueList)
               {
                  //if issue is not a blocker use the warning icon
                  int imageIndex = WARNING_ICON;
                  if (compatIssue.Blocker)
                  {
                     //if we encounter a blocker issue it means we won't be able to enter
                     //the EVC mode.  Show the alert icon as the row indicator.
                     imageIndex = ALERT_ICON;
                  }
                  System.Windows.Forms.ListViewItem errorItem = this.AddItem(compatIssue.Description, imageIndex);
                  errorItem.Tag = new ItemInfo();
                  this.AddChildItem(errorItem, -1);
                  // Warnings carry an empty array, so they get no host rows.
                  if (compatIssue.Hosts != null && compatIssue.Hosts.Count > 0)
                  {
                     // Every host in the issue is named through the first host's service.
                     VmomiSupport.Service vpxService = compatIssue.Hosts[0].Service;
                     foreach (Vmomi.HostSystem host in compatIssue.Hosts)
                     {
                        System.Windows.Forms.ListViewItem hostItem = this.AddItem(vpxService.Inventory.Topology.NameOf(host), HOST_ICON);
                        hostItem.Tag = new ItemInfo();
                        this.AddChildItem(hostItem, errorItem, -1);
                        // The extra indentation applies only when the first subitem's tag is a
                        // TextObject.
                        TextObject t = hostItem.SubItems[0].Tag as TextObject;
                        if(t != null)
                        {
                           t.Indentation = t.Indentation + HOST_LIST_INDENT;
                        }
                     }
                  }
               }
            }
            else 
            {
               // With no issues, the mode that is already configured is labelled as the current
               // configuration rather than as a successful validation.
               if (result.Mode.ConfiguredMode == mEditor.ConfiguredEVCMode.ConfiguredMode)
               {
                  System.Windows.Forms.ListViewItem curConfigItem = this.AddItem(Common.Localization.Resource.GetString("EVC.CompatTree.CurrentConfiguration"), SUCCESS_ICON);
                  curConfigItem.Tag = new ItemInfo();
                  this.AddChildItem(curConfigItem, -1);
               }
               else
               {
                  System.Windows.Forms.ListViewItem successItem = this.AddItem(Common.Localization.Resource.GetString("EVC.CompatTree.ValidationSucceeded"), SUCCESS_ICON);
                  successItem.Tag = new ItemInfo();
                  this.AddChildItem(successItem, -1);
               }
            }
            this.EndUpdate();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            if (this.ValidationCompleted != null)
            {
               // Only blocking issues veto the mode. A list of warnings still reports success.
               this.ValidationCompleted(!result.Blocker);
            }
         }
      }
      #endregion
      #region WindowsUI events

      protected override void OnResize(EventArgs e)
      {
         // Both widths follow the control, so the single column spans it after each resize.
         mColumnHeaderExInvisible.WidthEx = this.Width - 5;
         mColumnHeaderExInvisible.Width = this.Width - 5;
         base.OnResize(e);
      }
      #endregion
      
      #region Cleanup Methods

      /// <summary>
      /// Cleans up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion

      #region Component Designer generated code

      // Required method for Designer support - do not modify
      // the contents of this method with the code editor.

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EVCModeCompatibiltyTree));
         this.mColumnHeaderExInvisible = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mColumnHeaderExInvisible
         // 
         this.mColumnHeaderExInvisible.AllowDuplicateText = true;
         this.mColumnHeaderExInvisible.AntiAliasedText = false;
         this.mColumnHeaderExInvisible.CanCollapseExpand = true;
         this.mColumnHeaderExInvisible.CanDrag = false;
         this.mColumnHeaderExInvisible.CanEdit = false;
         this.mColumnHeaderExInvisible.CanEditMultiSelect = false;
         this.mColumnHeaderExInvisible.CanResize = false;
         this.mColumnHeaderExInvisible.CanSort = false;
         this.mColumnHeaderExInvisible.CheckBoxImage = null;
         this.mColumnHeaderExInvisible.CheckBoxImageCount = 5;
         this.mColumnHeaderExInvisible.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnHeaderExInvisible.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExInvisible.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("mColumnHeaderExInvisible.CollapseExpandImage")));
         this.mColumnHeaderExInvisible.CollapseExpandImageCount = 2;
         this.mColumnHeaderExInvisible.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.mColumnHeaderExInvisible.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mColumnHeaderExInvisible.ColumnImage = null;
         this.mColumnHeaderExInvisible.ColumnImageCount = 1;
         this.mColumnHeaderExInvisible.ColumnImageCountEx = 1;
         this.mColumnHeaderExInvisible.ColumnImageEx = null;
         this.mColumnHeaderExInvisible.ColumnStyle = EvteTo.CustomControls.ColumnStyle.ImageAndText;
         this.mColumnHeaderExInvisible.Custom = false;
         this.mColumnHeaderExInvisible.Disabled = false;
         this.mColumnHeaderExInvisible.HasCheckBox = false;
         this.mColumnHeaderExInvisible.HasMultiLineText = false;
         this.mColumnHeaderExInvisible.HasRadioButton = false;
         this.mColumnHeaderExInvisible.HdrColumnImageCount = 1;
         this.mColumnHeaderExInvisible.HdrImageIndex = 0;
         this.mColumnHeaderExInvisible.HeaderImage = null;
         this.mColumnHeaderExInvisible.Hidden = false;
         this.mColumnHeaderExInvisible.ImageOffset = 4;
         this.mColumnHeaderExInvisible.IntegralHeight = false;
         this.mColumnHeaderExInvisible.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHeaderExInvisible.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderExInvisible.LinkLabel = false;
         this.mColumnHeaderExInvisible.RadioButtonImage = null;
         this.mColumnHeaderExInvisible.RadioButtonImageCount = 6;
         this.mColumnHeaderExInvisible.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExInvisible.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderExInvisible.TagEx = null;
         this.mColumnHeaderExInvisible.Text = "";
         this.mColumnHeaderExInvisible.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mColumnHeaderExInvisible.TextEx = "";
         this.mColumnHeaderExInvisible.TextWrap = true;
         this.mColumnHeaderExInvisible.ToolTip = null;
         this.mColumnHeaderExInvisible.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExInvisible.ValidateValue = false;
         this.mColumnHeaderExInvisible.Width = 400;
         this.mColumnHeaderExInvisible.WidthEx = 400;
         // 
         // EVCModeCompatibiltyTree
         // 
         this.CanShowHeaderContextMenu = false;
         this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnHeaderExInvisible});
         this.ColumnsEx.Add(this.mColumnHeaderExInvisible);
         this.EnableDrag = false;
         this.EnableRename = false;
         this.ResumeLayout(false);
      }
      #endregion
   }
}
