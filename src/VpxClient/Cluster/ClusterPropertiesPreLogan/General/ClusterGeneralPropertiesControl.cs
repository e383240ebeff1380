/*
 * Page that holds the cluster name and the HA and DRS enable checkboxes. Attach stores the shared
 * editor, and OnLoad later uses one ControlBinder to bind both checkboxes to the editor's
 * EnableService states and the text box to its name field, then caps the name length. Toggling a
 * checkbox changes an EnableService state, and ClusterEditorForm rebuilds its page tree when that
 * happens. The form reads ClusterName when OK is pressed to reject a blank name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClientCommon.Util;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.General
{
   /// <summary>
   /// Page with the cluster name and the cluster features to enable.
   /// </summary>
   internal class ClusterGeneralPropertiesControl : System.Windows.Forms.UserControl
   {
      /// <summary>
      /// Set only by Attach. OnLoad dereferences it, so Attach must run before the page is first
      /// shown.
      /// </summary>
      private IClusterEditor mClusterEditor;
      /// <summary>
      /// Holds all three bindings made in OnLoad. It is created once per page, so they are made
      /// only when OnLoad runs.
      /// </summary>
      private ControlBinder mControlBinder = new ControlBinder();
      private System.Windows.Forms.GroupBox mClusterNameGroupBox;
      private System.Windows.Forms.TextBox mClusterNameTextBox;
      private System.Windows.Forms.GroupBox mClusterFeaturesGroupBox;
      private System.Windows.Forms.Label mStaticEnableDasLabel;
      private System.Windows.Forms.CheckBox mEnableDasCheckBox;
      private System.Windows.Forms.Label mStaticEnableDrsLabel;
      private System.Windows.Forms.CheckBox mEnableDrsCheckBox;
      private System.Windows.Forms.Label mStaticWarningDasLabel;

      ///<summary> Required designer variable. </summary>
      private System.ComponentModel.Container components = null;

      public ClusterGeneralPropertiesControl()
      {
         InitializeComponent();

         // Set after InitializeComponent, so this localized string replaces whatever text the
         // designer resources gave the DRS label.
         mStaticEnableDrsLabel.Text = Resource.GetString("Cluster.Drs.Description");
      }

      public void Attach(IClusterEditor clusterEditor)
      {
         VpxDebug.Assert( null != clusterEditor );
         // This only stores the editor; nothing is bound until OnLoad.
         mClusterEditor = clusterEditor;
      }

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);

         VpxDebug.Assert( null !=  mClusterEditor );

         // Binding is deferred to the page's first load, so Attach must have run by then. The two
         // checkboxes drive the EnableService states that rebuild the form's tree.
         mControlBinder.Bind( mClusterEditor.ClusterDasEditor.EnableService, mEnableDasCheckBox );
         mControlBinder.Bind( mClusterEditor.ClusterDrsEditor.EnableService, mEnableDrsCheckBox );
         mControlBinder.Bind( mClusterEditor.ClusterName, mClusterNameTextBox );
         // The length limit is applied after binding has set the text.
         Helper.SetMaxLength( mClusterNameTextBox );
      }

      public String ClusterName
      {
         // This is the raw text, untrimmed and read from the box rather than the editor. The form
         // trims it when validating.
         get { return mClusterNameTextBox.Text; }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         // The base call disposes the child controls that InitializeComponent added to this page.
         base.Dispose( disposing );
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterGeneralPropertiesControl));
         this.mClusterNameGroupBox = new System.Windows.Forms.GroupBox();
         this.mClusterNameTextBox = new System.Windows.Forms.TextBox();
         this.mClusterFeaturesGroupBox = new System.Windows.Forms.GroupBox();
         this.mStaticWarningDasLabel = new System.Windows.Forms.Label();
         this.mStaticEnableDasLabel = new System.Windows.Forms.Label();
         this.mEnableDasCheckBox = new System.Windows.Forms.CheckBox();
         this.mStaticEnableDrsLabel = new System.Windows.Forms.Label();
         this.mEnableDrsCheckBox = new System.Windows.Forms.CheckBox();
         this.mClusterNameGroupBox.SuspendLayout();
         this.mClusterFeaturesGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // mClusterNameGroupBox
         // 
         resources.ApplyResources(this.mClusterNameGroupBox, "mClusterNameGroupBox");
         this.mClusterNameGroupBox.Controls.Add(this.mClusterNameTextBox);
         this.mClusterNameGroupBox.Name = "mClusterNameGroupBox";
         this.mClusterNameGroupBox.TabStop = false;
         // 
         // mClusterNameTextBox
         // 
         resources.ApplyResources(this.mClusterNameTextBox, "mClusterNameTextBox");
         this.mClusterNameTextBox.Name = "mClusterNameTextBox";
         // 
         // mClusterFeaturesGroupBox
         // 
         resources.ApplyResources(this.mClusterFeaturesGroupBox, "mClusterFeaturesGroupBox");
         this.mClusterFeaturesGroupBox.Controls.Add(this.mStaticWarningDasLabel);
         this.mClusterFeaturesGroupBox.Controls.Add(this.mStaticEnableDasLabel);
         this.mClusterFeaturesGroupBox.Controls.Add(this.mEnableDasCheckBox);
         this.mClusterFeaturesGroupBox.Controls.Add(this.mStaticEnableDrsLabel);
         this.mClusterFeaturesGroupBox.Controls.Add(this.mEnableDrsCheckBox);
         this.mClusterFeaturesGroupBox.Name = "mClusterFeaturesGroupBox";
         this.mClusterFeaturesGroupBox.TabStop = false;
         // 
         // mStaticWarningDasLabel
         // 
         resources.ApplyResources(this.mStaticWarningDasLabel, "mStaticWarningDasLabel");
         this.mStaticWarningDasLabel.Name = "mStaticWarningDasLabel";
         // 
         // mStaticEnableDasLabel
         // 
         resources.ApplyResources(this.mStaticEnableDasLabel, "mStaticEnableDasLabel");
         this.mStaticEnableDasLabel.Name = "mStaticEnableDasLabel";
         // 
         // mEnableDasCheckBox
         // 
         resources.ApplyResources(this.mEnableDasCheckBox, "mEnableDasCheckBox");
         this.mEnableDasCheckBox.Name = "mEnableDasCheckBox";
         // 
         // mStaticEnableDrsLabel
         // 
         resources.ApplyResources(this.mStaticEnableDrsLabel, "mStaticEnableDrsLabel");
         this.mStaticEnableDrsLabel.Name = "mStaticEnableDrsLabel";
         // 
         // mEnableDrsCheckBox
         // 
         resources.ApplyResources(this.mEnableDrsCheckBox, "mEnableDrsCheckBox");
         this.mEnableDrsCheckBox.Name = "mEnableDrsCheckBox";
         // 
         // ClusterGeneralPropertiesControl
         // 
         this.Controls.Add(this.mClusterNameGroupBox);
         this.Controls.Add(this.mClusterFeaturesGroupBox);
         this.Name = "ClusterGeneralPropertiesControl";
         resources.ApplyResources(this, "$this");
         this.mClusterNameGroupBox.ResumeLayout(false);
         this.mClusterNameGroupBox.PerformLayout();
         this.mClusterFeaturesGroupBox.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
