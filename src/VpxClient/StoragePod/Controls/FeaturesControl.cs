/*
 * Edits a storage pod's name and whether its Storage DRS service is on. Attach binds the editor's
 * PodName and EnableStorageDrsService settings to the text box and check box through one
 * ControlBinder. Edits in the controls are also raised as NameChanged, with the name trimmed, and
 * SdrsStateChanged. OnActivate trims the name and puts the focus in the name box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;

namespace VpxClient.StoragePod.Controls {
public class FeaturesControl : UserControl {
public FeaturesControl() {
   InitializeComponent();
   // Set after InitializeComponent so it replaces any text the resources applied to the label.
   mStaticStorageDRSFeatureDetails.Text = Resource.GetString("NewPodWizard.PODFeatures.StorageDrs.Description");
}

public delegate void NameChangedHandler(String name);
public event NameChangedHandler NameChanged;

public delegate void SdrsStateChangedHandler(Boolean enabled);
public event SdrsStateChangedHandler SdrsStateChanged;

private readonly ControlBinder mControlBinder = new ControlBinder();
private IStoragePodConfig mEditor;

private IContainer components;
private Label mStaticStorageDRSFeatureDetails;
private TextBox mTextPodName;
private CheckBox mStorageDRSCheckBox;
private GroupBox mPodNameGroupBox;
private GroupBox mPodFeaturesGroupBox;


/// <summary>
/// The editor's two members are read at once here, so it must not be null.
/// </summary>
public void Attach(IStoragePodConfig editor) {
   mEditor = editor;
   mControlBinder.Bind(mEditor.PodName, mTextPodName);
   mControlBinder.Bind(mEditor.EnableStorageDrsService, mStorageDRSCheckBox);
}

public void OnActivate() {
   // Assigning Text raises TextChanged, so listeners receive the trimmed name again on every
   // activation.
   mTextPodName.Text = mTextPodName.Text.Trim();
   mTextPodName.Focus();
   mTextPodName.Select();
   // Leaves the caret at the start with no text highlighted.
   mTextPodName.SelectionStart = 0;
   mTextPodName.SelectionLength = 0;
}

/// <summary>
/// Wired to the text box, not the group box; listeners get the trimmed text, so " pod1 " arrives as
/// "pod1".
/// </summary>
private void mPodNameGroupBox_TextChanged(object sender, EventArgs e) {
   if (NameChanged != null) {
      NameChanged(mTextPodName.Text.Trim());
   }
}

/// <summary>
/// Listeners receive the new checked state, for example true right after the box is ticked.
/// </summary>
private void mStorageDRSCheckBox_CheckedChanged(object sender, EventArgs e) {
   if (SdrsStateChanged != null) {
      SdrsStateChanged(mStorageDRSCheckBox.Checked);
   }
}

/// <summary>
/// The components container is disposed only when disposing is true, and only if it is not null.
/// </summary>
protected override void Dispose(bool disposing) {
   if (disposing && components != null) {
      components.Dispose();
   }
   base.Dispose(disposing);
}

/// <summary>
/// Layout stays suspended while the controls are built and their resources applied, then resumes.
/// </summary>
private void InitializeComponent() {
   ComponentResourceManager resources = new ComponentResourceManager(typeof(FeaturesControl));
   mStaticStorageDRSFeatureDetails = new Label();
   mTextPodName = new TextBox();
   mStorageDRSCheckBox = new CheckBox();
   mPodNameGroupBox = new GroupBox();
   mPodFeaturesGroupBox = new GroupBox();
   mPodNameGroupBox.SuspendLayout();
   mPodFeaturesGroupBox.SuspendLayout();
   SuspendLayout();
   // 
   // mStaticStorageDRSFeatureDetails
   // 
   resources.ApplyResources(mStaticStorageDRSFeatureDetails, "mStaticStorageDRSFeatureDetails");
   mStaticStorageDRSFeatureDetails.Name = "mStaticStorageDRSFeatureDetails";
   // 
   // mTextPodName
   // 
   resources.ApplyResources(mTextPodName, "mTextPodName");
   mTextPodName.Name = "mTextPodName";
   mTextPodName.TextChanged += new EventHandler(mPodNameGroupBox_TextChanged);
   // 
   // mStorageDRSCheckBox
   // 
   resources.ApplyResources(mStorageDRSCheckBox, "mStorageDRSCheckBox");
   mStorageDRSCheckBox.Name = "mStorageDRSCheckBox";
   mStorageDRSCheckBox.CheckedChanged += new EventHandler(mStorageDRSCheckBox_CheckedChanged);
   // 
   // mPodNameGroupBox
   // 
   resources.ApplyResources(mPodNameGroupBox, "mPodNameGroupBox");
   mPodNameGroupBox.Controls.Add(mTextPodName);
   mPodNameGroupBox.Name = "mPodNameGroupBox";
   mPodNameGroupBox.TabStop = false;
   // 
   // mPodFeaturesGroupBox
   // 
   resources.ApplyResources(mPodFeaturesGroupBox, "mPodFeaturesGroupBox");
   mPodFeaturesGroupBox.Controls.Add(mStaticStorageDRSFeatureDetails);
   mPodFeaturesGroupBox.Controls.Add(mStorageDRSCheckBox);
   mPodFeaturesGroupBox.Name = "mPodFeaturesGroupBox";
   mPodFeaturesGroupBox.TabStop = false;
   // 
   // FeaturesControl
   // 
   resources.ApplyResources(this, "$this");
   AutoScaleMode = AutoScaleMode.Font;
   Controls.Add(mPodNameGroupBox);
   Controls.Add(mPodFeaturesGroupBox);
   Name = "FeaturesControl";
   mPodNameGroupBox.ResumeLayout(false);
   mPodNameGroupBox.PerformLayout();
   mPodFeaturesGroupBox.ResumeLayout(false);
   ResumeLayout(false);
}
}
}
