/*
 * Dialog that edits one UiProperty, either static (type, default value, user-configurable flag) or
 * dynamic (expression). The constructor stores the property and the lists used for choices and
 * checks, and the Load event fills the controls through Populate. Whether lbStaticType is visible
 * is the form's record of the current kind: llEdit switches it after PropertyTypeForm returns, and
 * CreateDummyPropertyFromUiType and btOk_Click read it to decide which kind to build. On OK a
 * newly built property replaces mProperty and is read back through Property, while the ID field
 * tracks the label as long as the two still match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VpxClient.Common;
using VpxClient.Common.Localization;
using EvteTo.CustomControls;
using System.Text.RegularExpressions;

namespace VpxClient.Voe
{
   public class PropertySettingsForm : Form
   {
      private List<string> mCategories;
      private List<string> mClassIDs;
      private List<string> mNetworks;
      private List<string> mParentPropertyNames;
      /// <summary>
      /// Fully qualified IDs already taken; btOk_Click refuses a property whose ID appears here.
      /// </summary>
      private List<string> mUsedPropertyNames;
      /// <summary>
      /// True while tbID holds exactly the converted label, so edits to the label are copied into
      /// the ID.
      /// </summary>
      private bool mIdFollowsLabel;
      /// <summary>
      /// Starts as the property passed in and is replaced by the newly built one in btOk_Click,
      /// which carries the original key over.
      /// </summary>
      private EditVApp.UiProperty mProperty;

      private IContainer components;
      private Button btOk;
      private Button btCancel;
      private Label lbLabel;
      private TextBox tbLabel;
      private Label lbCategory;
      private ComboBox cbCategory;
      private ComboBox cbClassID;
      private Label lbClassID;
      private TextBox tbID;
      private Label lbID;
      private TextBox tbInstanceID;
      private Label lbInstanceID;
      private TextBox tbDescription;
      private Label lbDescription;
      private Label lbStaticType;
      private TextBox tbStaticType;
      private TextBox tbDefaultValue;
      private Label lbDefaultValue;
      private CheckBox cbUserConfigurable;
      private Label lbDynamicExpression;
      private TextBox tbDynamicExpression;
      private LinkLabelEx llEdit;
      private GroupBox mKeyGroupBox;
      private Button mHelpButton;

      public EditVApp.UiProperty Property
      {
         get { return mProperty; }
      }

      public PropertySettingsForm(EditVApp.UiProperty property, 
                                  List<string> categories,
                                  List<string> classIDs,
                                  List<string> networks,
                                  List<string> parentPropertyNames,
                                  List<string> usedPropertyNames)
      {
         InitializeComponent();

         mProperty = property;
         mCategories = categories;
         mClassIDs = classIDs;
         mNetworks = networks;
         mParentPropertyNames = parentPropertyNames;
         mUsedPropertyNames = usedPropertyNames;
         mIdFollowsLabel = false;
      }

      private void Populate()
      {
         // Setting tbLabel before tbID matters for the label/ID link: each assignment fires its
         // TextChanged handler, and tbID_TextChanged has the last word on mIdFollowsLabel. For
         // example, label "Host Name" with ID "Host_Name" keeps the ID following the label, while
         // ID "host" does not.
         tbLabel.Text = mProperty.Label;
         cbCategory.Items.AddRange(mCategories.ToArray());
         cbCategory.Text = mProperty.Category;
         cbClassID.Items.AddRange(mClassIDs.ToArray());
         cbClassID.Text = mProperty.ClassId;
         tbID.Text = mProperty.Id;
         tbInstanceID.Text = mProperty.InstanceId;
         tbDescription.Text = mProperty.Description;

         if (mProperty is EditVApp.StaticUiProperty)
         {
            lbStaticType.Visible = true;
            tbStaticType.Visible = true;
            lbDefaultValue.Visible = true;
            tbDefaultValue.Visible = true;
            cbUserConfigurable.Visible = true;
            lbDynamicExpression.Visible = false;
            tbDynamicExpression.Visible = false;

            EditVApp.StaticUiProperty prop = (EditVApp.StaticUiProperty)mProperty;
            tbStaticType.Text = prop.Type;
            tbDefaultValue.Text = prop.DefaultValue;
            cbUserConfigurable.Checked = prop.UserConfigurable;
         }
         else
         {
            lbStaticType.Visible = false;
            tbStaticType.Visible = false;
            lbDefaultValue.Visible = false;
            tbDefaultValue.Visible = false;
            cbUserConfigurable.Visible = false;
            lbDynamicExpression.Visible = true;
            tbDynamicExpression.Visible = true;

            // Any property that is not a StaticUiProperty is cast as dynamic here, and its
            // ToString text fills the expression box.
            EditVApp.DynamicUiProperty prop = (EditVApp.DynamicUiProperty)mProperty;
            tbDynamicExpression.Text = prop.ToString();
         }
      }

      private void PropertySettingsForm_Load(object sender, EventArgs e)
      {
         Populate();
      }

      private void llEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // A placeholder carrying only the current type or expression, so PropertyTypeForm starts
         // from what is shown.
         EditVApp.UiProperty dummy = CreateDummyPropertyFromUiType();
         using (PropertyTypeForm dlg = new PropertyTypeForm(dummy, mNetworks, mParentPropertyNames))
         {
            if (DialogResult.OK == dlg.ShowDialog())
            {
               // An empty static type means a dynamic expression was chosen. Choosing a static
               // type resets the default value to empty and the checkbox to checked, even when the
               // kind was already static.
               if (String.IsNullOrEmpty(dlg.StaticType))
               {
                  lbStaticType.Visible = false;
                  tbStaticType.Visible = false;
                  lbDefaultValue.Visible = false;
                  tbDefaultValue.Visible = false;
                  cbUserConfigurable.Visible = false;
                  lbDynamicExpression.Visible = true;
                  tbDynamicExpression.Visible = true;
                  tbDynamicExpression.Text = dlg.DynamicExpression;
               }
               else
               {
                  lbStaticType.Visible = true;
                  tbStaticType.Visible = true;
                  lbDefaultValue.Visible = true;
                  tbDefaultValue.Visible = true;
                  cbUserConfigurable.Visible = true;
                  lbDynamicExpression.Visible = false;
                  tbDynamicExpression.Visible = false;
                  tbStaticType.Text = dlg.StaticType;
                  tbDefaultValue.Text = String.Empty;
                  cbUserConfigurable.Checked = true;
               }
            }
         }
      }

      /// <summary>
      /// Builds the placeholder from fixed field strings plus the visible type or expression text;
      /// if construction throws, the current mProperty is returned instead.
      /// </summary>
      private EditVApp.UiProperty CreateDummyPropertyFromUiType()
      {
         try
         {
            if (lbStaticType.Visible)
            {
               return EditVApp.StaticUiProperty.CreateStaticUiProperty(
                  0, "ClassId", "Id", "InstanceId", "Category", "Label", "Description",
                  tbStaticType.Text, "", null, true, mNetworks);
            }
            else
            {
               return EditVApp.DynamicUiProperty.CreateDynamicUiProperty(
                  0, "ClassId", "Id", "InstanceId", "Category", "Label", "Description",
                  tbDynamicExpression.Text, "", mNetworks, mParentPropertyNames);
            }
         }
         catch (Exception) { return mProperty; }
      }

      /// <summary>
      /// Closes the dialog with OK once every check passes; each failure keeps the dialog open. The
      /// ID checks run before the property is built, so bad IDs are reported before any type or
      /// expression errors.
      /// </summary>
      private void btOk_Click(object sender, EventArgs e)
      {
         if (false == ValidateID(cbClassID.Text))
         {
            cbClassID.SelectAll();
            cbClassID.Focus();
            VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("vpxClient.PropertySettingsForm.InvalidClassID"));
            return;
         }

         if (false == ValidateID(tbID.Text))
         {
            tbID.SelectAll();
            tbID.Focus();
            VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("vpxClient.PropertySettingsForm.InvalidID"));
            return;
         }

         // ValidateID accepts the empty string, so this separate check makes only the ID
         // mandatory; class ID and instance ID may stay empty.
         if (tbID.Text == string.Empty)
         {
            tbID.SelectAll();
            tbID.Focus();
            VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("vpxClient.PropertySettingsForm.IDCannotBeEmpty"));
            return;
         }

         if (false == ValidateID(tbInstanceID.Text))
         {
            tbInstanceID.SelectAll();
            tbInstanceID.Focus();
            VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("vpxClient.PropertySettingsForm.InvalidInstanceID"));
            return;
         }

         if (lbStaticType.Visible)
         {
            // The trimmed description is written back to the box, so it shows what is stored and
            // stays trimmed if a later check keeps the dialog open.
            tbDescription.Text = tbDescription.Text.Trim();
            try
            {
               mProperty = EditVApp.StaticUiProperty.CreateStaticUiProperty(
                  mProperty.Key, cbClassID.Text, tbID.Text, tbInstanceID.Text, cbCategory.Text, tbLabel.Text, 
                  tbDescription.Text, tbStaticType.Text, tbDefaultValue.Text, null, 
                  cbUserConfigurable.Checked, mNetworks);
            }
            catch (EditVApp.UiProperty.InvalidType)
            {
               tbStaticType.SelectAll();
               tbStaticType.Focus();
               VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("vpxClient.PropertySettingsForm.InvalidType"));
               return;
            }
            catch (EditVApp.UiProperty.InvalidDefaultValue)
            {
               tbDefaultValue.SelectAll();
               tbDefaultValue.Focus();
               VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("vpxClient.PropertySettingsForm.InvalidDefaultValue"));
               return;
            }
         }
         else
         {
            try
            {
               mProperty = EditVApp.DynamicUiProperty.CreateDynamicUiProperty(
                  mProperty.Key, cbClassID.Text, tbID.Text, tbInstanceID.Text, cbCategory.Text, tbLabel.Text, 
                  tbDescription.Text, tbDynamicExpression.Text, 
                  String.Empty,
                  mNetworks, mParentPropertyNames);
            }
            catch (EditVApp.UiProperty.InvalidExpression)
            {
               tbDynamicExpression.SelectAll();
               tbDynamicExpression.Focus();
               VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("vpxClient.PropertySettingsForm.InvalidExpression"));
               return;
            }
         }

         // mProperty already holds the new property here, and its fully qualified ID is what gets
         // checked; on a clash the dialog stays open.
         if (mUsedPropertyNames.Contains(mProperty.GetFullyQualifiedId()))
         {
            string errorMessage = Resource.GetString("vpxClient.PropertySettingsForm.DuplicateName");
            VpxClientCommon.Util.Dialogs.ShowError(String.Format(errorMessage, mProperty.GetFullyQualifiedId()));
            return;
         }
         // Setting DialogResult closes the modal dialog and reports OK to the caller.
         this.DialogResult = DialogResult.OK;
      }

      private void tbLabel_TextChanged(object sender, EventArgs e)
      {
         // Typing a label that converts to the current ID re-establishes the link. Once linked,
         // the ID is rewritten, which fires tbID_TextChanged and keeps the flag true.
         string newId = StringToId(tbLabel.Text);
         if (newId == tbID.Text)
            mIdFollowsLabel = true;
         if (mIdFollowsLabel)
            tbID.Text = newId;
      }

      private void tbID_TextChanged(object sender, EventArgs e)
      {
         // Any manual ID edit that differs from the converted label breaks the link until the two
         // match again.
         mIdFollowsLabel = (StringToId(tbLabel.Text) == tbID.Text);
      }

      private static bool ValidateID(string id)
      {
         // An ID is valid when conversion leaves it unchanged, meaning it has no whitespace and at
         // most 256 characters: "a b" fails because it would become "a_b".
         return StringToId(id) == id;
      }

      private static string StringToId(string label)
      {
         // Spaces become underscores first so they survive the next step, which deletes every
         // remaining whitespace character such as tabs or line breaks; the result is cut to 256
         // characters.
         string s = label.Replace(' ', '_');
         s = new System.Text.RegularExpressions.Regex("\\s").Replace(s, "");
         if (s.Length > 256)
            s = s.Substring(0, 256);
         return s;
      }

      private void mHelpButton_Click(object sender, EventArgs e)
      {
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_VSERVICE_ADVANCED_CUSTOM");
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
            components.Dispose();
         base.Dispose(disposing);
      }

      /// <summary>
      /// Layout and text come from the form's resources. AcceptButton makes Enter run btOk_Click,
      /// and CancelButton, whose DialogResult is Cancel, closes the dialog on Escape without any
      /// checks.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(PropertySettingsForm));
         btOk = new Button();
         btCancel = new Button();
         lbLabel = new Label();
         tbLabel = new TextBox();
         lbCategory = new Label();
         cbCategory = new ComboBox();
         cbClassID = new ComboBox();
         lbClassID = new Label();
         tbID = new TextBox();
         lbID = new Label();
         tbInstanceID = new TextBox();
         lbInstanceID = new Label();
         tbDescription = new TextBox();
         lbDescription = new Label();
         lbStaticType = new Label();
         tbStaticType = new TextBox();
         tbDefaultValue = new TextBox();
         lbDefaultValue = new Label();
         cbUserConfigurable = new CheckBox();
         lbDynamicExpression = new Label();
         tbDynamicExpression = new TextBox();
         llEdit = new LinkLabelEx();
         mKeyGroupBox = new GroupBox();
         mHelpButton = new Button();
         mKeyGroupBox.SuspendLayout();
         this.SuspendLayout();

         resources.ApplyResources(btOk, "btOk");
         btOk.Name = "btOk";
         btOk.UseVisualStyleBackColor = true;
         btOk.Click += new EventHandler(btOk_Click);

         resources.ApplyResources(btCancel, "btCancel");
         btCancel.DialogResult = DialogResult.Cancel;
         btCancel.Name = "btCancel";
         btCancel.UseVisualStyleBackColor = true;

         resources.ApplyResources(lbLabel, "lbLabel");
         lbLabel.Name = "lbLabel";

         resources.ApplyResources(tbLabel, "tbLabel");
         tbLabel.Name = "tbLabel";
         tbLabel.TextChanged += new EventHandler(tbLabel_TextChanged);

         resources.ApplyResources(lbCategory, "lbCategory");
         lbCategory.Name = "lbCategory";

         resources.ApplyResources(cbCategory, "cbCategory");
         cbCategory.FormattingEnabled = true;
         cbCategory.Name = "cbCategory";

         resources.ApplyResources(cbClassID, "cbClassID");
         cbClassID.FormattingEnabled = true;
         cbClassID.Name = "cbClassID";

         resources.ApplyResources(lbClassID, "lbClassID");
         lbClassID.Name = "lbClassID";

         resources.ApplyResources(tbID, "tbID");
         tbID.Name = "tbID";
         tbID.TextChanged += new EventHandler(tbID_TextChanged);

         resources.ApplyResources(lbID, "lbID");
         lbID.Name = "lbID";

         resources.ApplyResources(tbInstanceID, "tbInstanceID");
         tbInstanceID.Name = "tbInstanceID";

         resources.ApplyResources(lbInstanceID, "lbInstanceID");
         lbInstanceID.Name = "lbInstanceID";

         resources.ApplyResources(tbDescription, "tbDescription");
         tbDescription.Name = "tbDescription";

         resources.ApplyResources(lbDescription, "lbDescription");
         lbDescription.Name = "lbDescription";

         resources.ApplyResources(lbStaticType, "lbStaticType");
         lbStaticType.Name = "lbStaticType";

         resources.ApplyResources(tbStaticType, "tbStaticType");
         tbStaticType.Name = "tbStaticType";

         resources.ApplyResources(tbDefaultValue, "tbDefaultValue");
         tbDefaultValue.Name = "tbDefaultValue";

         resources.ApplyResources(lbDefaultValue, "lbDefaultValue");
         lbDefaultValue.Name = "lbDefaultValue";

         resources.ApplyResources(cbUserConfigurable, "cbUserConfigurable");
         cbUserConfigurable.Name = "cbUserConfigurable";
         cbUserConfigurable.UseVisualStyleBackColor = true;

         resources.ApplyResources(lbDynamicExpression, "lbDynamicExpression");
         lbDynamicExpression.Name = "lbDynamicExpression";

         resources.ApplyResources(tbDynamicExpression, "tbDynamicExpression");
         tbDynamicExpression.Name = "tbDynamicExpression";

         resources.ApplyResources(llEdit, "llEdit");
         llEdit.Name = "llEdit";
         llEdit.TabStop = true;
         llEdit.LinkClicked += new LinkLabelLinkClickedEventHandler(llEdit_LinkClicked);

         resources.ApplyResources(mKeyGroupBox, "mKeyGroupBox");
         mKeyGroupBox.Controls.Add(lbClassID);
         mKeyGroupBox.Controls.Add(cbClassID);
         mKeyGroupBox.Controls.Add(lbID);
         mKeyGroupBox.Controls.Add(tbID);
         mKeyGroupBox.Controls.Add(lbInstanceID);
         mKeyGroupBox.Controls.Add(tbInstanceID);
         mKeyGroupBox.Name = "mKeyGroupBox";
         mKeyGroupBox.TabStop = false;

         resources.ApplyResources(mHelpButton, "mHelpButton");
         mHelpButton.Name = "mHelpButton";
         mHelpButton.UseVisualStyleBackColor = true;
         mHelpButton.Click += new EventHandler(mHelpButton_Click);

         this.AcceptButton = btOk;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.CancelButton = btCancel;
         this.Controls.Add(mHelpButton);
         this.Controls.Add(mKeyGroupBox);
         this.Controls.Add(llEdit);
         this.Controls.Add(cbUserConfigurable);
         this.Controls.Add(lbDefaultValue);
         this.Controls.Add(tbDefaultValue);
         this.Controls.Add(tbStaticType);
         this.Controls.Add(lbStaticType);
         this.Controls.Add(lbDescription);
         this.Controls.Add(tbDescription);
         this.Controls.Add(cbCategory);
         this.Controls.Add(lbCategory);
         this.Controls.Add(tbLabel);
         this.Controls.Add(lbLabel);
         this.Controls.Add(btCancel);
         this.Controls.Add(btOk);
         this.Controls.Add(lbDynamicExpression);
         this.Controls.Add(tbDynamicExpression);
         this.Name = "PropertySettingsForm";
         this.Load += new EventHandler(PropertySettingsForm_Load);
         mKeyGroupBox.ResumeLayout(false);
         mKeyGroupBox.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
