using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi.Profile;
using VmomiSupport;
using EvteTo.CustomControls;
using EvteTo.CustomControls.Util;
using VpxClient.Common.Localization;
using VpxClient.HostProfile;
using VpxClientCommon.Util;
using KeyAnyValue = Vmomi.KeyAnyValue;
using KeyAnyValueArray = Vmomi.KeyAnyValueArray;
using PasswordField = Vmomi.PasswordField;

namespace VpxClient.HostProfile
{
   public partial class EditPolicyOptionUserControl : UserControl
   {
      /// <summary>
      /// Signature for ProfileChanged subscribers. SavePolicyTag passes the caller's original tag,
      /// after it has copied the committed fields from the working clone into it.
      /// </summary>
      public delegate void ProfileChange(HostProfileTags.PolicyTag policyTag);

      /// <summary>
      /// Bundles what ComputeDataForControlsBeingGenerated computes, so CreateUI and
      /// CreateUIReadOnly can unpack it into locals and share one preparation step.
      /// </summary>
      private struct ControlGenerationData
      {
         /// <summary>
         /// Parameter key to saved value. It is built from the profile's stored option, overlaid
         /// with the selected composite sub-option's values, or replaced outright by deferred
         /// values.
         /// </summary>
         public Hashtable parameterData;
         public int xCoordinateForControl; // x-Coordinate to begin generating the control
         public int yCoordinateForControl; // y-Coordinate to begin generating the control
         public GroupBox generatedControlsContainer; // GroupBox that contains the generated controls
         /// <summary>
         /// Null when the summary has no '{'. Otherwise it holds text labels and key strings in
         /// summary order, and the builders replace the key strings with controls or value strings.
         /// </summary>
         public ArrayList format; // In case the profile has a Policy Id Format string
      }
      /// <summary>
      /// Prefixed to the label of each parameter whose metadata is not Optional, so the user can
      /// see which fields the save step will reject when empty.
      /// </summary>
      const string ASTERISK = "*";
      /// <summary>
      /// Backing delegate for the ProfileChanged event. It is null while nobody is subscribed,
      /// which SavePolicyTag checks before invoking it.
      /// </summary>
      private ProfileChange mProfileChanged;
      /// <summary>
      /// The caller's tag. Only SavePolicyTag writes to it, so editing and then abandoning the
      /// control leaves it unchanged.
      /// </summary>
      private HostProfileTags.PolicyTag mPolicyTag;
      private HostProfileTags.ProfileTag mProfileTag;
      /// <summary>
      /// Working copy that receives every option change and edit. The save button handler re-clones
      /// it from mPolicyTag after a successful save, so later edits start from the committed state.
      /// </summary>
      private HostProfileTags.PolicyTag mPolicyTagClone;
      /// <summary>
      /// Keyed by policy id. InitUI and CreateCompositeUI index it with the policy's id, so the map
      /// must contain that id, or the Dictionary indexer throws KeyNotFoundException.
      /// </summary>
      private Dictionary<string, Vmomi.Profile.PolicyMetadata> mPolicyMetadataMap;
      /// <summary>
      /// Option label to option metadata, filled by InitUI. The combo box stores only labels, so
      /// this map is how a selected label is turned back into its metadata.
      /// </summary>
      private Dictionary<string, Vmomi.Profile.PolicyOptionMetadata> mPolicyOptionMetadataMap;
      /// <summary>
      /// Working composite option. It is null while a non-composite option is selected. Being
      /// non-null makes ComputeDataForControlsBeingGenerated overlay sub-option values and makes
      /// SaveSelectedPolicyOption take the composite save path.
      /// </summary>
      private Vmomi.Profile.CompositePolicyOption mCompositePolicyOption;
      /// <summary>
      /// Sub-option key to the KeyAnyValueArray last committed for it. CreateCompositeUI registers
      /// every listed key with null, and SaveCompositePolicyOption walks these keys to add, update
      /// or remove sub-options.
      /// </summary>
      private Hashtable mCompositePolicyOptionParameterMap;
      /// <summary>
      /// When false, the option combo box is disabled and the save button hidden, so only the
      /// current option's fields can be viewed or edited.
      /// </summary>
      private bool mEnablePolicyOptionChanges;
      /// <summary>
      /// Switches field generation to CreateUIReadOnly and stops the composite checklist's check
      /// images from toggling.
      /// </summary>
      private bool mReadOnly;
      /// <summary>
      /// Flat property-name to value table used to fill data-object fields. A new table is created
      /// each time a data-object control is generated, before the populate methods fill it.
      /// </summary>
      private Hashtable mTemporaryDataObjectTypeMap;
      /// <summary>
      /// When non-null, its DeferredParamValues replace the stored parameter values. In editable
      /// mode, its UserInputParameter list replaces the option's own parameter list.
      /// </summary>
      private HostProfileTags.DeferredParameterTag mDeferredParameterTag;
      /// <summary>
      /// Passed to ControlGenerator.GetControl when a parameter's type is a data object.
      /// </summary>
      private VmomiSupport.Service mService;

      /// <summary>
      /// Raised by SavePolicyTag after a save has been committed into the caller's tag.
      /// </summary>
      public event ProfileChange ProfileChanged
      {
         add { mProfileChanged += value; }
         remove { mProfileChanged -= value; }
      }

      #region Public Member Functions
      public Panel Panel
      {
         get { return mPanel; }
      }

      /// <summary>
      /// Returns the caller's original tag. It reflects edits only after SaveSelectedPolicyOption
      /// has succeeded and called SavePolicyTag.
      /// </summary>
      public HostProfileTags.PolicyTag PolicyTag
      {
         get { return mPolicyTag; }
      }

      public Panel ControlPanel
      {
         get { return mControlPanel; }
      }

      /// <summary>
      /// Reading this property makes the outer composite panel visible as a side effect. It returns
      /// mCompositePanel, which holds the checklist and the sub-option panel, not
      /// mCompositeControlPanel itself.
      /// </summary>
      public Panel CompositeControlPanel
      {
         get
         {
            if (!mCompositePanel.Visible)
               mCompositePanel.Visible = true;
            return mCompositePanel;
         }
      }
      #endregion

      #region Non Public Member Functions
      /// <summary>
      /// Builds the designer layout only. No state fields are set and the combo box handler is not
      /// attached, so nothing is generated or saved through this instance.
      /// </summary>
      public EditPolicyOptionUserControl()
      {
         InitializeComponent();
      }

      /// <summary>
      /// All fields are assigned before InitUI runs, because InitUI sets the combo box's
      /// SelectedIndex, which fires the handler that immediately generates fields from this state.
      /// </summary>
      public EditPolicyOptionUserControl(
         VmomiSupport.Service service, HostProfileTags.ProfileTag profileTag,
         HostProfileTags.PolicyTag policyTag,
         Dictionary<string, PolicyMetadata> policyMetadataMap,
         HostProfileTags.DeferredParameterTag deferredParameterTag,
         bool enablePolicyOptionChanges, bool readOnly)
      {
         mService = service;
         mProfileTag = profileTag;
         mPolicyTag = policyTag;
         // Edits go to the clone, so the caller's tag stays untouched until SavePolicyTag copies
         // the committed values across.
         mPolicyTagClone = policyTag.Clone();
         mDeferredParameterTag = deferredParameterTag;
         mPolicyMetadataMap = policyMetadataMap;
         mEnablePolicyOptionChanges = enablePolicyOptionChanges;
         mReadOnly = readOnly;
         mTemporaryDataObjectTypeMap = new Hashtable();
         mPolicyOptionMetadataMap = new Dictionary<string, Vmomi.Profile.PolicyOptionMetadata>();

         InitializeComponent();

         // Set the Check Box Image for the Column Header
         mCheckColumn.ColumnImage = (Bitmap)(Resource.GetImage("buttons/checkboxes"));
         // The check column's image strip holds two images. The list code treats image index 1 as
         // checked and index 0 as unchecked.
         mCheckColumn.ColumnImageCount = 2;

         // Attached after InitializeComponent and before InitUI, so selecting the initial item in
         // InitUI triggers the first field build.
         mPolicyOptionsComboBox.SelectedIndexChanged +=
             new EventHandler(mPolicyOptionsComboBox_SelectedIndexChanged);
         InitUI();
      }

      /// <summary>
      /// Fills the combo box with every possible option of the policy, selects the one matching the
      /// clone's current option (or the first), and then applies the enable setting.
      /// </summary>
      private void InitUI()
      {
         // The indexer throws when the policy id is missing. The null check only covers a map
         // entry whose value is null.
         Vmomi.Profile.PolicyMetadata policySpec = mPolicyMetadataMap[mPolicyTagClone.Policy.Id];

         if (policySpec != null)
         {
            int idx = 0;
            int counter = 0;
            mPolicyOptionsComboBox.Items.Clear();

            foreach (PolicyOptionMetadata popMeta in
               policySpec.PossibleOption)
            {

               // Matching is done by label. For options A, B and C with B selected, idx becomes 1.
               // If nothing matches or no option is selected, idx stays 0 and the first option is
               // chosen.
               if (mPolicyTagClone.SelectedPolicyOption != null &&
                   mPolicyTagClone.SelectedPolicyOption.Id.Label ==
                    popMeta.Id.Label)
               {
                  idx = counter;
               }
               // When two options share a label, the first one's metadata is kept for lookups,
               // although the label is still listed twice.
               if (!mPolicyOptionMetadataMap.ContainsKey(popMeta.Id.Label))
                  mPolicyOptionMetadataMap[popMeta.Id.Label] = popMeta;
               mPolicyOptionsComboBox.Items.Add(popMeta.Id.Label);
               counter++;
            }

            // With no possible options both Count and idx are 0, so nothing is selected and no
            // fields are generated. Otherwise, setting SelectedIndex raises SelectedIndexChanged,
            // which builds the panel.
            if (mPolicyOptionsComboBox.Items.Count > idx)
            {
               mPolicyOptionsComboBox.SelectedIndex = idx;
            }
         }

         // Applied after the selection, so the initial fields are built even when option changes
         // are disabled.
         mPolicyOptionsComboBox.Enabled = mEnablePolicyOptionChanges;
         mSavePolicyBtn.Visible = mEnablePolicyOptionChanges;
      }

      /// <summary>
      /// Records the chosen option in the clone, rebuilds composite state when the option is
      /// composite, switches which panel is visible, and regenerates the parameter fields.
      /// </summary>
      private void mPolicyOptionsComboBox_SelectedIndexChanged(object sender,
                                                               EventArgs e)
      {
         string selectedOption = (string)mPolicyOptionsComboBox.SelectedItem;
         Vmomi.Profile.PolicyOptionMetadata selectedPopMeta =
            mPolicyOptionMetadataMap[selectedOption];
         // Only the clone changes here; the caller's tag keeps its option until a save copies it
         // across.
         mPolicyTagClone.SelectedPolicyOption = selectedPopMeta;

         //Contains the updated Composite Policy Option
         mCompositePolicyOption = null;

         // For a composite option, the working composite is taken from the profile policy whose
         // current option id equals this option's key. The loop has no break, so the last match
         // wins, and the as-cast yields null if that option is not composite.
         if (selectedPopMeta is Vmomi.Profile.CompositePolicyOptionMetadata)
         {
            foreach (Policy p in
               (mProfileTag.Profile as ApplyProfile).Policy)
            {
            if (p.PolicyOption.Id == selectedPopMeta.Id.Key)
                  mCompositePolicyOption = p.PolicyOption as
                     CompositePolicyOption;

            }

            // A fresh key map for each composite selection, so keys from an earlier composite do
            // not reach SaveCompositePolicyOption.
            mCompositePolicyOptionParameterMap = new Hashtable();

            // If no composite was found in the profile, CreateCompositeUI falls back to a clone of
            // the policy's current option.
            CreateCompositeUI(mPolicyTagClone, selectedOption);

            mControlPanel.Visible = false;
            mCompositePanel.Visible = true;
         }
         else
         {
            mControlPanel.Visible = true;
            mCompositePanel.Visible = false;
         }

         // Builds the fields for the selected option's own parameter list, read-only or editable,
         // into mControlPanel (isComposite is false).
         if (selectedOption != null)
         {
            // Read-only mode always uses the option's own parameter list. A deferred tag still
            // matters there, because its values replace the stored ones.
            if (mReadOnly)
               CreateUIReadOnly(mPolicyTagClone, mDeferredParameterTag,
                  mPolicyOptionMetadataMap[selectedOption].Parameter, false);
            else
            {
               // With a deferred tag, the fields come from its UserInputParameter list. poMeta
               // must be a UserInputRequiredParameterMetadata; otherwise the as-cast yields null
               // and reading UserInputParameter throws.
               if (mDeferredParameterTag != null)
                  CreateUI(mPolicyTagClone, mDeferredParameterTag,
                     (mDeferredParameterTag.poMeta as UserInputRequiredParameterMetadata).
                     UserInputParameter, false);
               else
                  CreateUI(mPolicyTagClone, mDeferredParameterTag,
                     mPolicyOptionMetadataMap[selectedOption].Parameter, false);
            }
         }
      }

      /// <summary>
      /// Fills the composite checklist with every possible option of the policy except the
      /// composite itself. Each row is checked when the working composite already contains that
      /// option, and each row's key is registered for SaveCompositePolicyOption.
      /// </summary>
      private void CreateCompositeUI(HostProfileTags.PolicyTag policyTag, string compositePolicy)
      {
         mCompositePolicyList.Items.Clear();
         mCompositePolicyList.MultiSelect = false;
         // This method runs on every composite selection. Removing each handler before adding it
         // keeps exactly one subscription, and in C# removing a handler that is not subscribed
         // does nothing.
         mCompositePolicyList.BeforeSelect -= new EvteTo.CustomControls.ListViewCancelEventHandler(mCompositePolicyList_BeforeSelect);
         mCompositePolicyList.BeforeSelect += new EvteTo.CustomControls.ListViewCancelEventHandler(mCompositePolicyList_BeforeSelect);
         mCompositePolicyList.SelectedIndexChanged -= new EventHandler(mCompositePolicyList_SelectedIndexChanged);
         mCompositePolicyList.SelectedIndexChanged += new EventHandler(mCompositePolicyList_SelectedIndexChanged);

         mCompositeControlPanel.Controls.Clear();

         // The fallback clones the policy's current option. The as-cast leaves
         // mCompositePolicyOption null when that option is not composite, in which case no row
         // starts checked.
         if (mCompositePolicyOption == null)
         {
            mCompositePolicyOption = policyTag.Policy.PolicyOption.ValueClone()
               as CompositePolicyOption;
         }
         // A null Tag on the main panel tells SaveSelectedPolicyOption that no data-object control
         // is being edited there.
         mControlPanel.Tag = null;

         foreach (Vmomi.Profile.PolicyOptionMetadata popMeta in
            mPolicyMetadataMap[policyTag.Policy.Id].PossibleOption)
         {
            // Rows are compared by label, so the composite option's own label is the one left out
            // of the list.
            string name = popMeta.Id.Label;
            // The controls for the composite policy option are being generated
            // individually
            if (name != compositePolicy)
            {
               ListViewItem item = new ListViewItem();
               // The row's Tag holds the sub-option's metadata. Selection handling, BeforeSelect
               // and SaveCompositePolicyOption all read the key and parameter list from it.
               item.Tag = policyTag.PolicyOptionParameterMap[name];

               int index = 0;
               Vmomi.Profile.PolicyOptionMetadata policyMetadata =
                  policyTag.PolicyOptionParameterMap[name];
               // A row gets image index 1 (checked) when the composite's Option list has an entry
               // whose Id equals this metadata's key. For example, with entries "x" and "y", the
               // row whose key is "y" starts checked.
               if (policyMetadata != null && mCompositePolicyOption != null)
               {
                  foreach (Vmomi.Profile.PolicyOption policyOption in
                     mCompositePolicyOption.Option)
                  {
                     if (policyOption.Id ==
                         policyMetadata.Id.Key)
                     {
                        index = 1;
                        break;
                     }
                  }
               }

               // The image index chosen above sets the row's initial checked state in column 0.
               ImageObject imageObject = mCompositePolicyList.AddImageSubItem(item, "", 0, index);
               // In read-only mode the check image cannot be toggled, so inclusion in the
               // composite cannot change.
               if (mReadOnly)
               {
                  imageObject.CanToggle = false;
               }
               else
               {
                  imageObject.CanToggle = true;
               }
               mCompositePolicyList.AddSubItem(item, name, 0);
               mCompositePolicyList.Items.Add(item);

               // temporary map to keep track of parameters of the selected
               // policy option. Will be used to save any changes made to
               // the fields of the control generated for this
               string Key =
               policyTag.PolicyOptionParameterMap[name].Id.Key;
               // The key is registered with a null value so that SaveCompositePolicyOption visits
               // every listed sub-option. An unchecked row is then removed from the composite even
               // if its fields were never edited.
               mCompositePolicyOptionParameterMap[Key] = null;

            }
         }
      }

      /// <summary>
      /// Before the selection leaves a checked row (image index 1), that row's fields are
      /// committed. If the commit fails validation, the selection change is cancelled and the user
      /// stays on the row with the rejected values.
      /// </summary>
      private void mCompositePolicyList_BeforeSelect(object sender, EvteTo.CustomControls.ListViewCancelEventArgs e)
      {
         // Check if there was a modification in a control generated for the
         // policy option marked to be saved. Try and commit the changes
         // before selecting a different policy option.
         if ((e.ItemOld != null) &&
            ((mCompositePolicyList.GetObject(
            e.ItemOld.SubItems[0]) as ImageObject).ImageIndex == 1))
         {
            // Edits on an unchecked row are not committed here; its fields are rebuilt from data
            // the next time it is selected.
            if (!IndividualCompositeSave())
               e.Cancel = true;
         }
      }

      /// <summary>
      /// Builds the selected sub-option's fields into the composite control panel (isComposite is
      /// true), without deferred values.
      /// </summary>
      private void mCompositePolicyList_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (mCompositePolicyList.SelectedItems.Count > 0)
         {
            if (mReadOnly)
               CreateUIReadOnly(mPolicyTagClone, null,
                  (mCompositePolicyList.SelectedItems[0].Tag as Vmomi.Profile.PolicyOptionMetadata).Parameter, true);
            else
               CreateUI(mPolicyTagClone, null,
                  (mCompositePolicyList.SelectedItems[0].Tag as Vmomi.Profile.PolicyOptionMetadata).Parameter, true);
         }
      }

      /// <summary>
      /// Collects the stored values for the fields about to be generated, clears the target panel,
      /// creates the empty GroupBox container, and parses the summary into a format list.
      /// </summary>
      private ControlGenerationData ComputeDataForControlsBeingGenerated(
          HostProfileTags.PolicyTag policyTag,
          HostProfileTags.DeferredParameterTag deferredParamTag,
          Vmomi.Profile.ParameterMetadataArray popMetaArr,
          bool isComposite)
      {
         Vmomi.Profile.PolicyOption selectedPolicyOption = null;

         // Stored values are loaded only when the combo box still shows the tag's selected option.
         // policyTag.SelectedPolicyOption must be non-null here, because it is dereferenced.
         string selectedOption = (string)mPolicyOptionsComboBox.SelectedItem;

         // The profile policy must have the same policy id and currently hold this option. If the
         // profile holds a different option, parameterData starts empty and the fields show blank.
         if (policyTag != null &&
         selectedOption == policyTag.SelectedPolicyOption.Id.Label)
         {
            foreach (Policy p in
               (mProfileTag.Profile as ApplyProfile).Policy)
            {
               if (p.Id == policyTag.Policy.Id &&
               p.PolicyOption.Id == policyTag.SelectedPolicyOption.Id.Key)
               {
                  selectedPolicyOption = p.PolicyOption;
                  break;
               }
            }
         }

         Hashtable parameterData = new Hashtable();

         // Flattens the stored KeyAnyValue pairs into a hashtable keyed by parameter key, for
         // direct lookup by the builders.
         if (selectedPolicyOption != null && selectedPolicyOption.Parameter != null)
         {
            foreach (KeyAnyValue element in selectedPolicyOption.Parameter)
            {
               parameterData[element.Key] = element.Value;
            }
         }

         // In Composite case the same data structure is being used to store the
         // information.
         if (mCompositePolicyOption != null)
         {
            // Only the sub-option selected in the checklist is overlaid, and its values overwrite
            // any stored value with the same key.
            foreach (PolicyOption element in
               mCompositePolicyOption.Option)
            {
               if (mCompositePolicyList.SelectedItems.Count != 0 &&
                  element.Id == (mCompositePolicyList.SelectedItems[0].Tag as PolicyOptionMetadata).Id.Key &&
                  element.Parameter != null)
               {
                  foreach (KeyAnyValue e in element.Parameter)
                  {

                     parameterData[e.Key] = e.Value;
                  }
               }
            }
         }

         // Deferred values replace the table instead of merging with it, and the control panel is
         // enabled so the user can enter them.
         if (deferredParamTag != null)
         {
            parameterData = deferredParamTag.DeferredParamValues;
            mControlPanel.Enabled = true;
         }


         // Starting offsets inside the GroupBox. The builders advance the y offset row by row, and
         // the x offset is used for the single format row.
         int xCoordinateForControl = 2;
         int yCoordinateForControl = 10;

         // Only the target panel is cleared. Resetting its Tag to null marks it as holding simple
         // fields until a data-object control stores a DataControl there.
         if (!isComposite)
         {
            mControlPanel.Controls.Clear();
            mControlPanel.Tag = null;
         }
         else
         {
            mCompositeControlPanel.Controls.Clear();
            mCompositeControlPanel.Tag = null;
         }

         // The starting width is 425; the sizing pass in the builders only ever widens it.
         GroupBox generatedControlsContainer = new GroupBox();
         generatedControlsContainer.Width = 425;

         // SaveProfileStateFromControl reads this Tag back as the PolicyTag whose selected option
         // id it saves. The deferred tag is used only when no policy tag is given.
         if (policyTag != null)
            generatedControlsContainer.Tag = policyTag;
         else
            generatedControlsContainer.Tag = deferredParamTag;

         string summary = "";

         // Non-composite fields use the selected option's summary when it is set. Composite fields
         // use the summary of the sub-option selected in the checklist.
         if (!isComposite)
         {
            if (policyTag != null &&
            (policyTag.SelectedPolicyOption != null) &&
            (policyTag.SelectedPolicyOption.Id.Summary != null) &&
            (policyTag.SelectedPolicyOption.Id.Summary != ""))
            {
               summary = policyTag.SelectedPolicyOption.Id.Summary;
            }
         }
         else
         {
            summary = (mCompositePolicyList.SelectedItems[0].Tag as
               Vmomi.Profile.PolicyOptionMetadata).Id.Summary;
         }


         // Returns null for an empty summary or one without '{'; the builders then stack label and
         // input rows instead of building a format row.
         ArrayList format = HandleFormatString(summary, popMetaArr);

         return new ControlGenerationData()
         {
            parameterData = parameterData,
            xCoordinateForControl = xCoordinateForControl,
            yCoordinateForControl = yCoordinateForControl,
            generatedControlsContainer = generatedControlsContainer,
            format = format
         };
      }

      /// <summary>
      /// Generates one editable control per parameter, chosen by the parameter type. Each control's
      /// Tag is its ParameterMetadata, which SaveProfileStateFromControl uses to map it back.
      /// Without a format list, labels sit at x and inputs at x plus 300 in stacked rows; with one,
      /// controls are laid out in a single row.
      /// </summary>
      private void CreateUI(HostProfileTags.PolicyTag policyTag,
                            HostProfileTags.DeferredParameterTag deferredParamTag,
                            Vmomi.Profile.ParameterMetadataArray popMetaArr,
                            bool isComposite)
      {
         try
         {
            ControlGenerationData cgd = ComputeDataForControlsBeingGenerated(
               policyTag,
               deferredParamTag,
               popMetaArr,
               isComposite);

            Hashtable parameterData = cgd.parameterData;
            int xCoordinateForControl = cgd.xCoordinateForControl;
            int yCoordinateForControl = cgd.yCoordinateForControl;
            GroupBox generatedControlsContainer = cgd.generatedControlsContainer;
            ArrayList format = cgd.format;

            foreach (Vmomi.Profile.ParameterMetadata popMetaKV in
               popMetaArr)
            {
               try
               {
                  // The operator combo offers three symbols and preselects the stored one through
                  // GetParamValueAsString. A stored "lessThanEqual" becomes "<=", which is index
                  // 2; a stored value outside the three leaves "=" selected.
                  if (popMetaKV.Type == typeof(Vmomi.Profile.NumericComparator))
                  {
                     string[] ops = new string[] { "=", ">", "<=" };
                     ComboBox cbOps = new ComboBox();
                     cbOps.Width = 45;
                     cbOps.DropDownStyle = ComboBoxStyle.DropDownList;
                     int selIndex = 0;

                     for (int i = 0; i < ops.Length; i++)
                     {
                        cbOps.Items.Add(ops[i]);
                        // parameterData[key] is null for a missing key, which
                        // GetParamValueAsString turns into an empty string that matches no
                        // operator.
                        if (parameterData.Keys.Count > 0 &&
                        GetParamValueAsString(popMetaKV.Type, parameterData[popMetaKV.Id.Key]) == ops[i])
                        {
                           selIndex = i;
                        }
                     }
                     cbOps.Tag = popMetaKV;
                     cbOps.SelectedIndex = selIndex;

                     if (format != null && format.Contains(popMetaKV.Id.Key))
                        InsertFormatString(format, popMetaKV.Id.Key, cbOps);
                  }
                  else if (popMetaKV.Type == typeof(Vmomi.PasswordField) ||
                      (policyTag.Policy.Id == "ADPasswordPolicy" &&
                       popMetaKV.Id.Key == "password"))
                  {
                     // Password fields are used for the PasswordField type, and also for the
                     // "password" key of the "ADPasswordPolicy" policy, whose type may be string.
                     // CreatePasswordControl adds the container to the panel itself.
                     PasswordControl pwdControl = CreatePasswordControl(popMetaKV, parameterData, xCoordinateForControl,
                     yCoordinateForControl, 300, generatedControlsContainer, isComposite);

                     // It does not make sense to have format string for a password control
                     if (format != null && format.Count != 0 &&
                         format.Contains(popMetaKV.Id.Key))
                     {
                        VpxDebug.Assert(false, "It does not make sense to have " +
                            "format string for a password control");
                     }

                     // The password control advances the row position by its own height instead of
                     // the label-based row height used below.
                     yCoordinateForControl += pwdControl.Height;
                  }
                  else if (popMetaKV.Type == typeof(int) ||
                           popMetaKV.Type == typeof(long) ||
                           popMetaKV.Type == typeof(IntArray) ||
                           popMetaKV.Type == typeof(string) ||
                           popMetaKV.Type == typeof(StringArray) ||
                           popMetaKV.Type == typeof(bool) ||
                           popMetaKV.Type == typeof(object))
                  {
                     // Starts as the declared type; an object parameter is narrowed below from its
                     // stored value.
                     Type type = popMetaKV.Type;

                     Label label = new Label();
                     label.MaximumSize = new Size(300, 0);
                     label.Size = new Size(100, 15);
                     label.AutoSize = true;
                     label.Text = popMetaKV.Id.Label;
                     // The asterisk is added to the display text only. The width measurement below
                     // uses the plain label text.
                     if (!popMetaKV.Optional)
                        label.Text = ASTERISK + label.Text;
                     label.Location = new Point(xCoordinateForControl, yCoordinateForControl);

                     // The measured text width plus 10 decides how many 300-pixel-wide lines the
                     // wrapping label takes, which sets the row height below.
                     int lblSize = DrawA.GetTextExtent(label, popMetaKV.Id.Label, false) + 10;
                     // Inputs line up in a column 300 pixels right of the labels, which matches
                     // the label's 300-pixel maximum width.
                     int cbXPos = xCoordinateForControl + 300;
                     // An object parameter takes the runtime type of its stored value, so a stored
                     // int gets a numeric box. With no stored value it is edited as a string. A
                     // stored type none of the branches handle produces only the label.
                     if (popMetaKV.Type == typeof(object))
                     {
                        if (parameterData[popMetaKV.Id.Key] != null)
                        {
                           type = parameterData[popMetaKV.Id.Key].GetType();
                        }
                        else
                        {
                           type = typeof(string);
                        }
                     }
                     // A conversion failure is swallowed, leaving the box at its default, so one
                     // malformed stored value does not stop the other fields.
                     if (type == typeof(int))
                     {
                        NumericTextBox<int> textBox = new NumericTextBox();
                        if (parameterData.Keys.Count > 0)
                        {
                           try
                           {
                              if (parameterData[popMetaKV.Id.Key] != null)
                                 textBox.Value = Convert.ToInt32(parameterData[popMetaKV.Id.Key]);
                           }
                           catch
                           { }
                        }

                        textBox.Tag = popMetaKV;
                        // The default equals Min and is not shown when blank, so a blank box reads
                        // as Min. SaveProfileStateFromControl treats Value equal to Min as no
                        // value entered.
                        textBox.Default = textBox.Min;
                        textBox.DontShowDefaultIfBlankText = true;
                        textBox.Location = new Point(cbXPos, yCoordinateForControl);

                        if (format != null && format.Count != 0)
                        {
                           if (format.Contains(popMetaKV.Id.Key))
                              InsertFormatString(format, popMetaKV.Id.Key, textBox);
                        }
                        else
                           generatedControlsContainer.Controls.Add(textBox);
                     }
                     else if (type == typeof(long))
                     {
                        NumericTextBox<long> textBox = new NumericTextBox<long>();

                        if (parameterData.Keys.Count > 0)
                        {
                           try
                           {
                              if (parameterData[popMetaKV.Id.Key] != null)
                                 textBox.Value = Convert.ToInt64(parameterData[popMetaKV.Id.Key]);
                           }
                           catch
                           { }
                        }

                        textBox.Tag = popMetaKV;
                        textBox.Default = textBox.Min;
                        textBox.DontShowDefaultIfBlankText = true;
                        textBox.Location = new Point(cbXPos, yCoordinateForControl);

                        if (format != null && format.Count != 0)
                        {
                           if (format.Contains(popMetaKV.Id.Key))
                              InsertFormatString(format, popMetaKV.Id.Key, textBox);
                        }
                        else
                           generatedControlsContainer.Controls.Add(textBox);
                     }
                     else if (type == typeof(IntArray))
                     {
                        // Integer lists are shown comma-joined, so [1,2,3] becomes "1,2,3".
                        // Util.ToIntArray splits the text back on save.
                        TextBox textBox = new TextBox();
                        if (parameterData.Keys.Count > 0)
                        {
                           // GetType is called on the stored value, so a null value throws here
                           // and the per-parameter catch skips this field.
                           if (parameterData[popMetaKV.Id.Key].GetType()
                               == typeof(IntArray))
                           {
                              textBox.Text = Util.Join(parameterData
                                 [popMetaKV.Id.Key] as IntArray, ",");

                           }
                           else
                           {
                              textBox.Text = Util.Join(parameterData
                                 [popMetaKV.Id.Key] as int[], ",");

                           }
                        }
                        // Unescaping is applied to the displayed text, including the empty text of
                        // a field with no stored value.
                        textBox.Text = Helper.UnescapeSpecialCharacters(textBox.Text);
                        textBox.Tag = popMetaKV;
                        textBox.Location = new Point(cbXPos, yCoordinateForControl);

                        if (format != null && format.Count != 0)
                        {
                           if (format.Contains(popMetaKV.Id.Key))
                              InsertFormatString(format, popMetaKV.Id.Key, textBox);
                        }
                        else
                           generatedControlsContainer.Controls.Add(textBox);
                     }
                     else if (type == typeof(string) ||
                              type == typeof(StringArray))
                     {
                        TextBox textBox = new TextBox();

                        // String lists are joined with commas, so ["a","b"] shows as "a,b"; plain
                        // strings use ToString. Util.ToStringArray splits the text again on save.
                        if (parameterData.Keys.Count > 0 &&
                        parameterData[popMetaKV.Id.Key] != null)
                        {
                           if (type == typeof(StringArray))
                           {
                              if (parameterData[popMetaKV.Id.Key].GetType() ==
                                  typeof(StringArray))
                              {
                                 textBox.Text = Util.Join(parameterData[popMetaKV.Id.Key] as StringArray, ",");
                              }
                              else
                              {
                                 textBox.Text = Util.Join(parameterData[popMetaKV.Id.Key] as string[], ",");
                              }
                           }
                           else
                           {
                              textBox.Text = parameterData[popMetaKV.Id.Key].ToString();
                           }

                        }
                        textBox.Text = Helper.UnescapeSpecialCharacters(textBox.Text);
                        textBox.Tag = popMetaKV;
                        textBox.Location = new Point(cbXPos, yCoordinateForControl);

						if (format != null && format.Count != 0)
                        {
                           if (format.Contains(popMetaKV.Id.Key))
                              InsertFormatString(format, popMetaKV.Id.Key, textBox);
                        }
                        else
                           generatedControlsContainer.Controls.Add(textBox);
                     }
                     else if (type == typeof(bool))
                     {
                        // Checked only when the value's ToString is exactly "True", which holds
                        // for a boolean true or the string "True" but not for "true".
                        CheckBox textBox = new CheckBox();
                        if (parameterData.Keys.Count > 0 &&
                        parameterData[popMetaKV.Id.Key] != null)
                        {
                           if (parameterData[popMetaKV.Id.Key].ToString() == "True")
                           {
                              textBox.Checked = true;
                           }
                           else
                           {
                              textBox.Checked = false;
                           }
                        }
                        textBox.Tag = popMetaKV;
                        textBox.Location = new Point(cbXPos, yCoordinateForControl);

                        if (format != null && format.Count != 0)
                        {
                           if (format.Contains(popMetaKV.Id.Key))
                              InsertFormatString(format, popMetaKV.Id.Key, textBox);
                        }
                        else
                           generatedControlsContainer.Controls.Add(textBox);
                     }

                     // The label joins the format row when the summary names its key; otherwise it
                     // goes into the stacked layout beside its input.
                     if (format != null && format.Count != 0)
                     {
                        if (format.Contains(popMetaKV.Id.Key))
                           InsertFormatString(format, popMetaKV.Id.Key, label);
                     }
                     else
                        generatedControlsContainer.Controls.Add(label);

                     // This point is reached once per parameter, so the Contains check keeps the
                     // container from being added to the panel more than once.
                     if (!isComposite)
                     {
                        if (!mControlPanel.Controls.Contains(
                        generatedControlsContainer))
                           mControlPanel.Controls.Add(
                        generatedControlsContainer);
                     }
                     else
                     {
                        if (!mCompositeControlPanel.Controls.Contains(
                        generatedControlsContainer))
                           mCompositeControlPanel.Controls.Add(
                        generatedControlsContainer);
                     }

                     // Row height comes from the label's line count. A label width of 460 gives
                     // 460/300 = 1.53, rounded to 2, so y advances 2*25+5 = 55. A width of 110
                     // gives 0.37, rounded to 0, raised to 1, so y advances 30.
                     int val = Convert.ToInt32(Math.Round(lblSize / 300f, MidpointRounding.AwayFromZero));
                     yCoordinateForControl += Math.Max(val, 1) * 25 + 5;
                  }
                  else if (popMetaKV.Type.IsSubclassOf(typeof(
                               QuabeVia.DataObject)))
                  {
                     // The control generator builds the data-object editor for this parameter. Its
                     // Tag, stored on the panel below, is what sends saving down the DataControl
                     // path.
                     Control control = ControlGenerator.
                         GetControl(mService, popMetaKV);
                     if (control != null)
                     {
                        if (!isComposite)
                        {
                           mControlPanel.Tag = control.Tag;
                           mControlPanel.Controls.Add(control);
                           // A new table for each generated data-object control, so values
                           // flattened for an earlier build cannot fill these fields.
                           mTemporaryDataObjectTypeMap = new Hashtable();
                           foreach (Control c in mControlPanel.Controls[0].
                               Controls)
                           {
                              // Only children whose Tag has this parameter's type are filled from
                              // saved state. A child with a null Tag throws here, and the
                              // per-parameter catch stops handling this parameter.
                              if (popMetaKV.Type == c.Tag.GetType())
                                 PopulateDataObjectValuesFromSavedState(c);
                           }
                        }
                        else
                        {
                           mCompositeControlPanel.Tag = control.Tag;
                           mCompositeControlPanel.Controls.Add(control);
                           mTemporaryDataObjectTypeMap = new Hashtable();
                           foreach (Control c in mCompositeControlPanel.Controls[0].
                               Controls)
                           {
                              if (popMetaKV.Type == c.Tag.GetType())
                                 PopulateDataObjectValuesFromSavedState(c);
                           }
                        }
                        // The next field is placed below the generated control, with a 25-pixel
                        // gap.
                        yCoordinateForControl += control.Height + 25;
                     }
                     mControlPanel.Height = Math.Max(mControlPanel.Height + 20, control.Bottom);
                  }
               } // try
               catch (Exception exc)
               {
                  // Any exception while building one parameter abandons only that parameter; the
                  // loop continues with the next one, and the exception text is discarded.
                  exc.ToString();
               }
            } // foreach

            // The format row places each Control entry left to right at y 20 with 20-pixel gaps.
            // Key strings that never got a control are skipped. A label of width 80 at x 2 puts
            // the next control at 102.
            if (format != null && format.Count > 0)
            {
               for (int i = 0; i < format.Count; i++)
               {
                  if (format[i].GetType().IsSubclassOf(typeof(Control)))
                  {
                     (format[i] as Control).Location = new Point(
                        xCoordinateForControl, 20);
                     xCoordinateForControl += (format[i] as Control).Width + 20;
                     generatedControlsContainer.Controls.Add(format[i] as Control);
                  }
               }
            }

            // Sizes the container to its children. The extra 10 is added on every iteration, so
            // the width can exceed the largest right edge. From 425, children ending at 400 and
            // 300 give 435 and then 445.
            if (generatedControlsContainer.Controls.Count > 0)
            {
               foreach (Control control in
                  generatedControlsContainer.Controls)
               {
                  generatedControlsContainer.Width =
                       Math.Max(generatedControlsContainer.Width,
                            control.Location.X + control.Width) + 10;
                  generatedControlsContainer.Height =
                       Math.Max(
                       generatedControlsContainer.Height,
                       control.Bottom);
               }
               // Margin below the lowest child; the panel is then made 20 pixels taller than the
               // container.
               generatedControlsContainer.Height += 20;

               mControlPanel.Height = generatedControlsContainer.Height + 20;
            }
         } // try
         catch (Exception e)
         {
            // Failures outside the per-parameter loop, such as in the preparation step, are shown
            // to the user instead of propagating.
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Creates a labelled password box for one parameter, pre-fills it from the stored string or
      /// PasswordField, and places it inside the container, adding the container to the target
      /// panel when it is missing.
      /// </summary>
      private PasswordControl CreatePasswordControl(Vmomi.Profile.ParameterMetadata popMeta,
                                                    Hashtable parameterData,
                                                    int xPos,
                                                    int yPos,
                                                    int maxLblSize,
                                                    GroupBox gbContainer,
                                                    bool isComposite)
      {
         PasswordControl pwdControl = new PasswordControl();
         pwdControl.Tag = popMeta;
         pwdControl.Location = new Point(xPos, yPos);

         // Textboxes generated for the options are all of width 100 so so we can make use of this
         // detail.
         // The width selected for the password control = lblWidth + 100
         // TextBox control also adds its border size to the width of the controls, so the combination
         // of the TextBox and the Label in the PasswordControl would occupy more space, so we adjust
         // the width
         TextBox txtBox = new TextBox();
         // The default width of a freshly created TextBox is measured instead of assumed. The
         // temporary box is disposed at once because it is only used for this measurement.
         int txtBoxWidthShift = txtBox.Width;
         txtBox.Dispose();
         pwdControl.Width = maxLblSize + txtBoxWidthShift;
         pwdControl.LabelWidth = maxLblSize;

         String lblText = popMeta.Id.Label;
         if (!popMeta.Optional)
         {
            lblText = "*" + lblText;
         }
         pwdControl.Label = lblText;

         // The password is pre-filled only when a non-empty value is stored. Any other parameter
         // type raises a debug assertion and leaves the box empty.
         if (parameterData.Keys.Count > 0 &&
             parameterData[popMeta.Id.Key] != null)
         {
            String pwd = null;
            if (popMeta.Type == typeof(string))
            {
               pwd = (string)parameterData[popMeta.Id.Key];
            }
            else if (popMeta.Type == typeof(PasswordField))
            {
               pwd = ((PasswordField)parameterData[popMeta.Id.Key]).Value;
            }
            else
            {
               VpxDebug.Assert(false, "Parameter value cannot be assigned.\n" +
                   "PasswordControl does not support " +
                   "parameter type: " + popMeta.Type.FullName);
            }

            if (!String.IsNullOrEmpty(pwd))
            {
               pwdControl.Password = pwd;
            }
         }

         // The container must hold the control before it goes into the panel, because CreateUI
         // only adds the container for non-password parameters.
         gbContainer.Controls.Add(pwdControl);

         if (!isComposite)
         {
            if (!mControlPanel.Controls.Contains(gbContainer))
            {
                  mControlPanel.Controls.Add(gbContainer);
            }
         }
         else
         {
            if (!mCompositeControlPanel.Controls.Contains(gbContainer))
            {
                  mCompositeControlPanel.Controls.Add(gbContainer);
            }
         }

         return pwdControl;
      }

      /// <summary>
      /// Same preparation and layout as CreateUI, but values are shown as Labels and nothing is
      /// editable. Passwords are masked, comparator values appear only through the format row, and
      /// each data-object control gets a separator line below it.
      /// </summary>
      private void CreateUIReadOnly(HostProfileTags.PolicyTag policyTag,
                            HostProfileTags.DeferredParameterTag deferredParamTag,
                            Vmomi.Profile.ParameterMetadataArray popMetaArr,
                            bool isComposite)
      {
         try
         {
            ControlGenerationData cgd = ComputeDataForControlsBeingGenerated(
               policyTag,
               deferredParamTag,
               popMetaArr,
               isComposite);

            Hashtable parameterData = cgd.parameterData;
            int xCoordinateForControl = cgd.xCoordinateForControl;
            int yCoordinateForControl = cgd.yCoordinateForControl;
            GroupBox generatedControlsContainer = cgd.generatedControlsContainer;
            ArrayList format = cgd.format;

            // The counter counts the parameters handled so far, so that the format entries can be
            // turned into labels once the last parameter is reached.
            HeaderLabel hl = null;
            int counter = 0;

            foreach (Vmomi.Profile.ParameterMetadata popMetaKV in popMetaArr)
            {
               try
               {
                  counter++;
                  if (popMetaKV.Type == typeof(Vmomi.Profile.NumericComparator))
                  {
                     // The stored comparator value goes into the format row as its raw ToString
                     // text, not as the symbol GetParamValueAsString would produce.
                     if (format != null && format.Contains(popMetaKV.Id.Key) && parameterData.ContainsKey(popMetaKV.Id.Key))
                        InsertFormatString(format, popMetaKV.Id.Key, parameterData[popMetaKV.Id.Key].ToString());
                  }
                  else if (popMetaKV.Type == typeof(int) ||
                      popMetaKV.Type == typeof(long) ||
                      popMetaKV.Type == typeof(IntArray) ||
                      popMetaKV.Type == typeof(string) ||
                      popMetaKV.Type == typeof(StringArray) ||
                      popMetaKV.Type == typeof(bool) ||
                      popMetaKV.Type == typeof(object) ||
                      popMetaKV.Type == typeof(PasswordField))
                  {
                     // The name label uses the same wrapping rules as in CreateUI, but no asterisk
                     // is added, because nothing can be entered here.
                     Label label = new Label();
                     label.MaximumSize = new Size(300, 0);
                     label.Size = new Size(100, 15);
                     label.AutoSize = true;

                     // This Label shows the value in place of an input box; the branches below set
                     // its text from the stored data.
                     Label textBox = new Label();
                     label.Text = popMetaKV.Id.Label;

                     int lblSize = DrawA.GetTextExtent(label, popMetaKV.Id.Label, false) + 10;
                     label.Location = new Point(xCoordinateForControl, yCoordinateForControl);
                     // An object parameter shows the ToString of its stored value and is not
                     // inserted into the format row.
                     if (popMetaKV.Type == typeof(object))
                     {
                        if (parameterData[popMetaKV.Id.Key] != null)
                        {
                           textBox.Text = parameterData[popMetaKV.Id.Key].ToString();
                        }
                     }
                     else if (popMetaKV.Type == typeof(PasswordField) ||
                        (policyTag.Policy.Id == "ADPasswordPolicy" &&
                         popMetaKV.Id.Key == "password"))
                     {
                        // Only PasswordField values are shown, as asterisks of the same length:
                        // "abc12" becomes "*****". A plain string stored for the "password" key
                        // fails the as-cast, and the value stays blank.
                        if (parameterData.Keys.Count > 0 && parameterData[popMetaKV.Id.Key] != null)
                        {
                           PasswordField passwordField = parameterData[popMetaKV.Id.Key] as PasswordField;

                           if ((passwordField != null) && (!string.IsNullOrEmpty(passwordField.Value.ToString())))

                           {
                              String pwd = passwordField.Value.ToString();

                              textBox.Text = new String('*', pwd.Length);
                           }
                        }
                     }
                     else if (popMetaKV.Type == typeof(int) ||
                              popMetaKV.Type == typeof(long))
                     {
                        if (parameterData.Keys.Count > 0 &&
                        parameterData[popMetaKV.Id.Key] != null)
                        {
                           // A stored value that cannot be converted throws here, and the
                           // per-parameter catch skips the field.
                           if (popMetaKV.Type == typeof(int))
                              textBox.Text = Convert.ToInt32(
                              parameterData[popMetaKV.Id.Key]).ToString();
                           else if (popMetaKV.Type == typeof(long))
                              textBox.Text = Convert.ToInt64(
                              parameterData[popMetaKV.Id.Key]).ToString();
                        }

                        // The format row receives the same converted text the value label shows,
                        // but only when the stored data contains the key.
                        if (format != null && format.Count != 0 && format.Contains(popMetaKV.Id.Key) &&
                          parameterData.ContainsKey(popMetaKV.Id.Key))
                        {
                           if (popMetaKV.Type == typeof(int))
                              InsertFormatString(format, popMetaKV.Id.Key, Convert.ToInt32(
                              parameterData[popMetaKV.Id.Key]).ToString());
                           else if (popMetaKV.Type == typeof(long))
                              InsertFormatString(format, popMetaKV.Id.Key, Convert.ToInt64(
                              parameterData[popMetaKV.Id.Key]).ToString());
                        }
                     }
                     else if (popMetaKV.Type == typeof(IntArray))
                     {
                        // Starts empty, so a missing value shows as a blank label rather than
                        // throwing.
                        string arrayAsString = string.Empty;
                        if (parameterData.Keys.Count > 0 &&
                        parameterData[popMetaKV.Id.Key] != null)
                        {
                           if (parameterData[popMetaKV.Id.Key].GetType()
                               == typeof(IntArray))
                           {
                              arrayAsString = Util.Join(parameterData[
                                 popMetaKV.Id.Key] as IntArray, ",");

                           }
                           else
                           {
                              arrayAsString = Util.Join(parameterData[
                                 popMetaKV.Id.Key] as int[], ",");

                           }
                        }

                        textBox.Text = arrayAsString;

                        if (format != null && format.Count != 0 && format.Contains(popMetaKV.Id.Key) &&
                          parameterData.ContainsKey(popMetaKV.Id.Key))
                        {
                           InsertFormatString(format, popMetaKV.Id.Key, arrayAsString);
                        }
                     }
                     else if (popMetaKV.Type == typeof(string) ||
                              popMetaKV.Type == typeof(StringArray))
                     {
                        // String lists are comma-joined as in CreateUI. Unescaping is applied only
                        // to the label's text, while the format row gets the text as it was
                        // stored.
                        String val = "";
                        if (parameterData.Keys.Count > 0 &&
                        parameterData[popMetaKV.Id.Key] != null)
                        {
                           if (popMetaKV.Type == typeof(StringArray))
                           {
                              if (parameterData[popMetaKV.Id.Key].GetType() ==
                                  typeof(StringArray))
                              {
                                 val = Util.Join(parameterData
                                    [popMetaKV.Id.Key] as StringArray, ",");
                              }
                              else
                              {
                                 val = Util.Join(parameterData
                                    [popMetaKV.Id.Key] as string[], ",");
                              }
                           }
                           else
                           {
                              val = parameterData[popMetaKV.Id.Key].ToString();
                           }

                        }
                        textBox.Text = Helper.UnescapeSpecialCharacters(val);

                        if (format != null && format.Count != 0 && format.Contains(popMetaKV.Id.Key) &&
                          parameterData.ContainsKey(popMetaKV.Id.Key))
                        {
                           InsertFormatString(format, popMetaKV.Id.Key, val);
                        }
                     }
                     else if (popMetaKV.Type == typeof(bool))
                     {
                        // Boolean values show their ToString, "True" or "False".
                        if (parameterData.Keys.Count > 0 &&
                        parameterData[popMetaKV.Id.Key] != null)
                        {
                           textBox.Text = parameterData[popMetaKV.Id.Key].ToString();
                        }

                        if (format != null && format.Count != 0 && format.Contains(popMetaKV.Id.Key) &&
                          parameterData.ContainsKey(popMetaKV.Id.Key))
                        {
                           InsertFormatString(format, popMetaKV.Id.Key,
                              parameterData[popMetaKV.Id.Key].ToString());
                        }
                     }

                     // With a format row, nothing is added to the stacked layout. While the last
                     // parameter is being handled, every entry that is not a Label is replaced by
                     // a new Label showing that entry followed by a space.
                     if (format != null && format.Count > 0)
                     {
                        if (counter == popMetaArr.Count)
                        {
                           for (int i = 0; i < format.Count; i++)
                           {
                              textBox = new Label();
                              if (!(format[i] is Label))
                              {
                                 textBox.Text += format[i] + " ";
                                 textBox.AutoEllipsis = true;
                                 format[i] = textBox;
                              }
                           }
                        }
                     }
                     else
                     {
                        // Without a format row, the name goes at x and the value label at x plus
                        // 300, matching the editable layout.
                        generatedControlsContainer.Controls.Add(label);
                        textBox.AutoEllipsis = true;
                        textBox.Location = new Point(xCoordinateForControl + 300, yCoordinateForControl);
                        generatedControlsContainer.Controls.Add(textBox);
                     }

                     if (!isComposite)
                     {
                        if (!mControlPanel.Controls.Contains(
                        generatedControlsContainer))
                           mControlPanel.Controls.Add(
                        generatedControlsContainer);
                     }
                     else
                     {
                        if (!mCompositeControlPanel.Controls.Contains(
                        generatedControlsContainer))
                           mCompositeControlPanel.Controls.Add(
                        generatedControlsContainer);
                     }
                     // Same line-count rule as in CreateUI: each wrapped line of the name label
                     // adds 25 pixels, plus a 5-pixel gap.
                     int lineCount = Convert.ToInt32(Math.Round(lblSize / 300f, MidpointRounding.AwayFromZero));
                     yCoordinateForControl += Math.Max(lineCount, 1) * 25 + 5;
                  }
                  else if (popMetaKV.Type.IsSubclassOf(typeof(
                              QuabeVia.DataObject)))
                  {
                     // The generator receives the read-only flag, and the built fields are then
                     // filled as labels from saved state.
                     Control control = ControlGenerator.
                         GetControl(mService, popMetaKV, mReadOnly);
                     if (control != null)
                     {
                        if (!isComposite)
                        {
                           mControlPanel.Tag = control.Tag;
                           mControlPanel.Controls.Add(control);
                           mTemporaryDataObjectTypeMap = new Hashtable();
                           foreach (Control c in mControlPanel.Controls[0].
                               Controls)
                           {
                              if (popMetaKV.Type == c.Tag.GetType())
                                 PopulateDataObjectValuesFromSavedStateReadOnly(c);
                           }
                        }
                        else
                        {
                           mCompositeControlPanel.Tag = control.Tag;
                           mCompositeControlPanel.Controls.Add(control);
                           mTemporaryDataObjectTypeMap = new Hashtable();
                           foreach (Control c in mCompositeControlPanel.Controls[0].
                               Controls)
                           {
                              if (popMetaKV.Type == c.Tag.GetType())
                                 PopulateDataObjectValuesFromSavedStateReadOnly(c);
                           }
                        }
                        yCoordinateForControl += control.Height + 25;
                        // A horizontal line, 418 pixels wide and anchored left and right, is drawn
                        // below each data-object control to separate it from the next field.
                        hl = new HeaderLabel();
                        hl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        hl.Width = 418;
                        hl.Height = 10;
                        hl.BorderStyle_ = HeaderLabel.Style.Line;
                        hl.Location = new Point(2, yCoordinateForControl);
                        generatedControlsContainer.Controls.Add(hl);
                     }
                  }
                  // The panel height follows the running y position after each parameter. The
                  // sizing pass below overrides it when the container holds any controls.
                  mControlPanel.Height = yCoordinateForControl + 20;
               } // try
               catch (Exception _e)
               {
                  // As in CreateUI, a failing parameter is skipped and the remaining parameters
                  // are still shown.
                  _e.ToString();
               }
            } // foreach

            if (format != null && format.Count > 0)
            {
               for (int i = 0; i < format.Count; i++)
               {
                  if (format[i].GetType().IsSubclassOf(typeof(Control)))
                  {
                     (format[i] as Control).Location = new Point(
                        xCoordinateForControl, 20);
                     xCoordinateForControl += (format[i] as Control).Width + 20;
                     generatedControlsContainer.Controls.Add(format[i] as Control);
                  }
               }
            }

            if (generatedControlsContainer.Controls.Count > 0)
            {
               foreach (Control control in
                  generatedControlsContainer.Controls)
               {
                  generatedControlsContainer.Width =
                       Math.Max(generatedControlsContainer.Width,
                            control.Location.X + control.Width) + 10;
                  generatedControlsContainer.Height =
                       Math.Max(
                       generatedControlsContainer.Height,
                       control.Bottom);
               }
               generatedControlsContainer.Height += 20;

               mControlPanel.Height = generatedControlsContainer.Height + 20;
            }
         } // try
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Renders a compliance expression's summary as a flow panel. Text pieces become labels, and
      /// each {key} becomes the parameter's value: a plain Label for simple types, or a pop-up link
      /// holding a read-only data-object control or value label. Returns null when the summary is
      /// empty.
      /// </summary>
      public Control GetSimpleExpressionControl(Vmomi.Profile.SimpleExpression
                                                simpleExp,
                                                Vmomi.Profile.ExpressionMetadata expMeta)
      {
         // Expression values keyed by parameter key; a placeholder whose key has no value here
         // keeps its key text.
         Dictionary<string, Object> expMetaKVMap = new Dictionary<string, object>();
         foreach (KeyAnyValue kv in simpleExp.Parameter)
         {
            expMetaKVMap[kv.Key] = kv.Value;
         }

         string format = expMeta.ExpressionId.Summary;
         // Placeholder controls come back with their Text set to the parameter key, which is how
         // the loop below matches them to metadata.
         ArrayList labelsAndParamList = HandleFormatStringForCompliance(format, expMeta.Parameter);

         if (labelsAndParamList == null)
            return null;

         int xPos = 0;
         int yPos = 3;
         // Fixed height of 150 with scrolling, so a long expression wraps and scrolls instead of
         // growing the panel.
         FlowLayoutPanel fp = new FlowLayoutPanel();
         fp.WrapContents = true;
         fp.Height = 150;
         fp.AutoScroll = true;

         foreach (Control c in labelsAndParamList)
         {
            foreach (Vmomi.Profile.ParameterMetadata popMeta in expMeta.Parameter)
            {
               // A control is filled only when its text equals a metadata key that has a value, so
               // plain text labels normally pass through unchanged.
               if (popMeta.Id.Key == c.Text &&
                   expMetaKVMap.ContainsKey(popMeta.Id.Key))
               {
                  if (c is LinkLabelPopUp)
                  {
                     Control control = null;
                     // Data-object values open a read-only generated control in the pop-up, and
                     // each of its GroupBoxes is filled from saved state; other values show as a
                     // single label.
                     if (popMeta.Type.IsSubclassOf(
                             typeof(QuabeVia.DataObject)))
                     {
                        control = ControlGenerator.
                   GetControl(mService, popMeta, true);
                        foreach (Control con in control.Controls)
                        {
                           if (con is GroupBox)
                              PopulateDataObjectValuesFromSavedStateReadOnly(
                                   con as GroupBox);
                        }
                     }
                     else
                     {
                        Label l = new Label();
                        l.Text = GetParamValueAsString(popMeta.Type,
                                 expMetaKVMap[popMeta.Id.Key]) + " ";
                        l.Width = DrawA.GetTextExtent(l, l.Text, false) + 5;
                        control = l;
                     }
                     (c as LinkLabelPopUp).PanelBackColor = Color.Beige;
                     (c as LinkLabelPopUp).PopUpWrapsToControls = true;
                     (c as LinkLabelPopUp).ControlToBePutIntoPopUp =
                         control;
                  }
                  else if (c is Label)
                  {
                     String tmp = GetParamValueAsString(popMeta.Type,
                           expMetaKVMap[popMeta.Id.Key]) + " ";

                     // A boolean shows as an empty string when true, which removes the placeholder
                     // below. When false it shows the localized negation word, so the summary
                     // reads as negated.
                     if (popMeta.Type == typeof(bool))
                     {
                        if (expMetaKVMap[popMeta.Id.Key].ToString() == "True")
                        {
                           tmp = "";
                        }
                        else
                           tmp = Resource.GetString("HostProfile." +
                                                    "ComplianceExpression.Not");
                     }

                     c.Text = tmp;
                     c.Width = DrawA.GetTextExtent(c, c.Text, false) + 5;
                  }
                  break;
               }
            }
            // Controls whose text ended up empty are left out of the panel, which is how a true
            // boolean disappears from the summary.
            if (c.Text != "")
            {
               c.Location = new Point(xPos, yPos);
               fp.Controls.Add(c);
               xPos = xPos + c.Width + 5;
            }
         }
         return fp;
      }

      /// <summary>
      /// Turns a value into display text. Arrays are comma-joined, primitives use ToString, and
      /// comparator names are matched without regard to case, so "GREATERTHANEQUAL" becomes
      /// "&gt;=". A null value or an unhandled type gives "".
      /// </summary>
      private String GetParamValueAsString(Type type, Object value)
      {
         String tmp = "";

         if (value == null)
         {
            return tmp;
         }

         if (type == typeof(StringArray))
         {
            tmp = Util.Join(value as StringArray, ",");
         }
         else if (type == typeof(IntArray))
         {
            tmp = Util.Join(value as IntArray, ",");
         }
         else if (type == typeof(string) ||
                  type == typeof(int) ||
                  type == typeof(long) ||
                  type == typeof(double) ||
                  type == typeof(bool))
         {
            tmp = value.ToString();
         }
         else if (type == typeof(NumericComparator))
         {
            // Comparisons ignore case, so both "equal" and "Equal" map to "=". A comparator name
            // outside the six listed gives an empty string.
            if (String.Compare(value.ToString(), "GreaterThan", true) == 0)
            {
               tmp = ">";
            }
            else if (String.Compare(value.ToString(), "GreaterThanEqual",
                                    true) == 0)
            {
               tmp = ">=";
            }
            else if (String.Compare(value.ToString(), "equal", true) == 0)
            {
               tmp = "=";
            }
            else if (String.Compare(value.ToString(), "lessThanEqual",
                                    true) == 0)
            {
               tmp = "<=";
            }
            else if (String.Compare(value.ToString(), "lessThan",
                                    true) == 0)
            {
               tmp = "<";
            }
            else if (String.Compare(value.ToString(), "notEqual",
                                    true) == 0)
            {
               tmp = "!=";
            }
         }
         return tmp;
      }

      /// <summary>
      /// Replaces every string entry equal to the key with the given control. Only entries whose
      /// type is exactly string are compared, so entries already replaced by controls are never
      /// matched again.
      /// </summary>
      private void InsertFormatString(ArrayList format, string txt,
                                      Control control)
      {
         for (int i = 0; i < format.Count; i++)
         {
            if (format[i].GetType() == typeof(string) && (string)format[i] == txt)
            {
               format[i] = control;
            }
         }
      }

      /// <summary>
      /// Same replacement as the Control overload, but the key entry becomes the value text that
      /// CreateUIReadOnly later wraps into a Label.
      /// </summary>
      private void InsertFormatString(ArrayList format, string txt, string value)
      {
         for (int i = 0; i < format.Count; i++)
         {
            if (format[i].GetType() == typeof(string) && (string)format[i] == txt)
            {
               format[i] = value;
            }
         }
      }

      /// <summary>
      /// Splits a summary into alternating text labels and key strings. "Limit: {max}" gives a
      /// label "Limit: " followed by the string "max". The builders later swap each key string for
      /// its field or value.
      /// </summary>
      private ArrayList HandleFormatString(string summary,
                                           Vmomi.Profile.ParameterMetadataArray popMetaArr)
      {

         // Becomes true when any parameter is mandatory; each text label is then prefixed with the
         // asterisk.
         bool optionalCheck = false;

         foreach (Vmomi.Profile.ParameterMetadata popMetaKV in popMetaArr)
         {
            if (popMetaKV.Optional == false)
            {
               optionalCheck = true;
               break;
            }
         }

         // No placeholders means no format row, and the builders fall back to the stacked layout.
         if (String.IsNullOrEmpty(summary) || (!summary.Contains("{")))
         {
            return null;
         }

         ArrayList list = new ArrayList();
         int pos = 0;

         // Each pass reads the text up to the next '{', then the key up to the matching '}'.
         for (int i = 0; i < summary.Length; i++, i++)
         {
            // going forward till we reach a valid non-NULL label
            pos = i;
            for (; i < summary.Length && summary[i] != '{'; i++)
            {
            }

            // Empty text pieces, such as between two adjacent placeholders, produce no label.
            string tmpStr = summary.Substring(pos, i - pos);

            LabelEx label = new LabelEx();
            label.Text = tmpStr;

            // The width is measured before the asterisk is added below, so it covers the text
            // without the asterisk.
            if (!(label.Text == ""))
            {
               label.Width = DrawA.GetTextExtent(label, label.Text, false);
               label.AntiAliasedText = false;
               label.AutoEllipsis = false;
               list.Add(label);
            }

            // To retain optional fields with empty values
            if (optionalCheck == true)
            {
               label.Text = ASTERISK + label.Text;
            }
            // Going forward till we find a } that closes the keyword
            // that describes the mandatory field
            i++;
            // The key starts just after the '{' and ends at the next '}'.
            pos = i;
            for (; i < summary.Length && summary[i] != '}'; i++)
            {
            }


            // should never happen. our parser should have checked for all
            // errors.
            if (i >= summary.Length)
            {
               // A '{' that is never closed ends the parse, and the partial key is not added:
               // "Size {mb" yields only the label "Size ".
               break;
            }

            // The key text is stored as a plain string, which InsertFormatString later matches by
            // exact equality.
            String key = summary.Substring(pos, i - pos);
            list.Add(key);
            pos = i;
         }
         return list;
      }

      /// <summary>
      /// Parses a compliance summary like HandleFormatString, but each placeholder that names a
      /// known parameter becomes a control whose text is the key: a Label for simple types, a
      /// LinkLabelPopUp otherwise. Keys with no matching metadata are dropped.
      /// </summary>
      private ArrayList HandleFormatStringForCompliance(string summary,
                                                        Vmomi.Profile.ParameterMetadataArray popMetaArr)
      {
         if (!(summary == "" || summary == null))
         {
            ArrayList list = new ArrayList();
            int start = 0;
            for (int i = 0; i < summary.Length; i++, i++)
            {
               start = i;
               for (; i < summary.Length && summary[i] != '{'; i++)
               {
               }

               string tmpStr = summary.Substring(start, i - start);

               Label label = new Label();
               label.Text = tmpStr;

               if (!(label.Text == ""))
               {
                  label.Width = DrawA.GetTextExtent(label, tmpStr, false) + 5;
                  list.Add(label);
               }

               i++;
               start = i;
               for (; i < summary.Length && summary[i] != '}'; i++)
               {
               }


               // should never happen. our parser should have checked for all
               // errors.
               if (i >= summary.Length)
               {
                  break;
               }

               // The key must equal a parameter's metadata key exactly to produce a control.
               string key = summary.Substring(start, i - start);
               foreach (Vmomi.Profile.ParameterMetadata popMetaKV in popMetaArr)
               {
                  if (key == popMetaKV.Id.Key)
                  {
                     Control con = null;
                     // Only string, int, double, long and bool count as simple; arrays and data
                     // objects get a pop-up link instead of an inline label.
                     if ((popMetaKV.Type == typeof(string) ||
                         popMetaKV.Type == typeof(int) ||
                         popMetaKV.Type == typeof(double) ||
                         popMetaKV.Type == typeof(long) ||
                         popMetaKV.Type == typeof(bool)))
                     {
                        con = new Label();
                     }
                     else
                     {
                        con = new LinkLabelPopUp();
                     }
                     con.Width = DrawA.GetTextExtent(con, key, false) + 5;
                     con.Text = key;
                     list.Add(con);
                  }
               }
               start = i;
            }
            return list;
         }
         return null;
      }

      /// <summary>
      /// Checks if the passed parameter is a different DataObject rather than a basic
      /// c# Type
      /// </summary>
      private bool IsDataObject(PropertyInfo p)
      {

         // The test uses substrings of the full type name, so System.Int32, System.Int64,
         // IntArray, StringArray and nullable booleans all count as simple values. Any other type,
         // such as a nested data object, is recursed into. DynamicType and DynamicProperty are
         // always treated as simple.
         if (p.Name != "DynamicType" &&
         p.Name != "DynamicProperty" &&
         (!p.PropertyType.FullName.Contains("String")) &&
         (!p.PropertyType.FullName.Contains("Int")) &&
         (!p.PropertyType.FullName.Contains("Long")) &&
         (!p.PropertyType.FullName.Contains("Bool")))
         {
            return true;
         }
         return false;

      }

      /// <summary>
      ///    Maps the PropertyName to its value at runtime.
      ///    Used for populating TextBoxes by searching for
      ///    attribute name in the hashmap.
      /// </summary>
      private void PopulateDataObjectTypeMap(object dataObject)
      {
         // Flattens an object into mTemporaryDataObjectTypeMap by property name, recursing through
         // nested objects. Names are not qualified, so two nested properties with the same name
         // share one entry and the later one wins. A null object adds nothing.
         if (dataObject != null)
         {
            foreach (
             PropertyInfo pInfo in
             dataObject.GetType().GetProperties()
             )
            {
               // Nested objects are recursed into, so a property City inside an Address object
               // ends up stored under "City".
               if (IsDataObject(pInfo))
               {
                  // recursively find the sub classes till we hit the
                  // core base class

                  PopulateDataObjectTypeMap(pInfo.GetValue(dataObject,
                                            null));
               }
               else
               {
                  // Maps the PropertyName to its value at runtime.
                  // Used for populating TextBoxes by searching for
                  // attribute name in the hashmap.

                  mTemporaryDataObjectTypeMap[pInfo.Name] =
                      pInfo.GetValue(dataObject, null);
               }
            }
         }
      }

      /// <summary>
      /// Fills the fields of a generated data-object GroupBox from the profile. It finds the stored
      /// option whose id matches the clone's selected option, flattens every parameter value into
      /// the temporary map, and sets each child whose Tag names a stored property.
      /// </summary>
      private void PopulateDataObjectValuesFromSavedState(Control gb)
      {
         PolicyOption selectedPolicyOption = null;

         HostProfileTags.ProfileTag profileTag = mProfileTag;

         // Iterate over the profileIn to get the selected policyOption
         foreach (Policy p in
            (profileTag.Profile as ApplyProfile).Policy)
         {
            // Matching uses only the option id, not the policy id, and the first policy holding
            // that option is used.
            if (p.PolicyOption.Id == mPolicyTagClone.SelectedPolicyOption.Id.Key)
            {
               selectedPolicyOption = p.PolicyOption;
               break;
            }
         }

         KeyAnyValueArray kvAnyVal = null;

         if (selectedPolicyOption != null)
         {
            kvAnyVal = selectedPolicyOption.Parameter;
         }

         if (kvAnyVal != null)
         {
            // GetType is called on each stored value, so a null value throws; the exception
            // reaches the per-parameter catch in the builder that called this method.
            foreach (KeyAnyValue kv in kvAnyVal)
            {
               // Property Names are mapped to their values
               // for reference at runtime for populating the
               // controls.
               foreach (PropertyInfo prop in kv.Value.GetType().GetProperties())
               {
                  if (IsDataObject(prop))
                  {
                     // recursively find the sub classes till we hit the
                     // core base class

                     PopulateDataObjectTypeMap(prop.GetValue(kv.Value, null));
                  }
                  else
                  {
                     // Maps the PropertyName to its value at runtime.
                     // Used for populating TextBoxes by searching for
                     // attribute name in the hashmap.

                     mTemporaryDataObjectTypeMap[prop.Name] =
                         prop.GetValue(kv.Value, null);
                  }
               }
            }
         }

         // Preferably the text boxes should be uppercased but we are
         // referencing the keys and hence the problems
         if (mTemporaryDataObjectTypeMap.Keys.Count > 0)
         {
            // Child controls are matched through their Tag, which holds the property name, the
            // same key PopulateDataObjectValues compares on save.
            foreach (Control c in gb.Controls)
            {
               if (c.Tag != null)
               {
                  try
                  {
                     // Each control is filled inside its own try, so one value that fails to
                     // convert leaves the remaining fields to be filled.
                     if (c is NumericTextBox && mTemporaryDataObjectTypeMap[c.Tag] != null)
                     {
                        (c as NumericTextBox<int>).Value = Convert.ToInt32(mTemporaryDataObjectTypeMap[c.Tag].ToString());
                     }
                     else if (c is TextBox && mTemporaryDataObjectTypeMap[c.Tag] != null)
                     {
                        if (mTemporaryDataObjectTypeMap[c.Tag].GetType().ToString().Contains(
                        "StringArray"))
                        {
                           StringArray sa = mTemporaryDataObjectTypeMap[c.Tag] as StringArray;
                           c.Text = Util.Join(sa, ",");

                        }
                        else if (mTemporaryDataObjectTypeMap[c.Tag].GetType().ToString().Contains(
                        "IntArray"))
                        {
                           IntArray ia = mTemporaryDataObjectTypeMap[c.Tag] as IntArray;
                           c.Text = Util.Join(ia, ",");

                        }
                        else
                        {
                           c.Text = mTemporaryDataObjectTypeMap[c.Tag].ToString();
                        }
                     }
                     else if (c is CheckBox && mTemporaryDataObjectTypeMap[c.Tag] != null)
                     {
                        if (mTemporaryDataObjectTypeMap[c.Tag].ToString() == "True")
                        {
                           (c as CheckBox).Checked = true;
                        }
                        else
                        {
                           (c as CheckBox).Checked = false;
                        }
                     }
                  }
                  catch (Exception e)
                  {
                     e.ToString();
                  }
               }
            }
         }
      }

      /// <summary>
      /// Read-only counterpart of PopulateDataObjectValuesFromSavedState. It fills Labels instead
      /// of inputs and, when the profile holds no matching option, reads from the composite
      /// sub-option selected in the checklist.
      /// </summary>
      private void PopulateDataObjectValuesFromSavedStateReadOnly(Control gb)
      {
         PolicyOption selectedPolicyOption = null;

         HostProfileTags.ProfileTag profileTag = mProfileTag;

         // Iterate over the profileIn to get the selected policyOption
         foreach (Policy p in
            (profileTag.Profile as ApplyProfile).Policy)
         {
            if (p.PolicyOption.Id == mPolicyTagClone.SelectedPolicyOption.Id.Key)
            {
               selectedPolicyOption = p.PolicyOption;
               break;
            }
         }

         KeyAnyValueArray kvAnyVal = null;

         if (selectedPolicyOption != null)
         {
            kvAnyVal = selectedPolicyOption.Parameter;
         }
         else
         {
            // The composite fallback reads the checklist's first selected item, so a row must be
            // selected when no profile option matches.
            if (mCompositePolicyOption != null)
            {
               foreach (Vmomi.Profile.PolicyOption policyOption in
                  mCompositePolicyOption.Option)
               {
                  if ((mCompositePolicyList.SelectedItems[0].Tag as
                      Vmomi.Profile.PolicyOptionMetadata).Id.Key ==
                      policyOption.Id)
                  {
                     kvAnyVal = policyOption.Parameter;
                     break;
                  }
               }
            }
         }

         if (kvAnyVal != null)
         {
            foreach (KeyAnyValue kv in kvAnyVal)
            {
               // Property Names are mapped to their values
               // for reference at runtime for populating the
               // controls.
               foreach (PropertyInfo prop in kv.Value.GetType().GetProperties())
               {
                  if (IsDataObject(prop))
                  {
                     // recursively find the sub classes till we hit the
                     // core base class

                     PopulateDataObjectTypeMap(prop.GetValue(kv.Value, null));
                  }
                  else
                  {
                     // Maps the PropertyName to its value at runtime.
                     // Used for populating TextBoxes by searching for
                     // attribute name in the hashmap.

                     mTemporaryDataObjectTypeMap[prop.Name] = prop.GetValue(kv.Value, null);
                  }
               }
            }
         }

         // Preferably the text boxes should be uppercased but we are
         // referencing the keys and hence the problems
         if (mTemporaryDataObjectTypeMap.Keys.Count > 0)
         {
            foreach (Control c in gb.Controls)
            {
               if (c.Tag != null)
               {
                  try
                  {
                     // Only Labels are filled. Arrays are comma-joined, and other values use
                     // ToString.
                     if (c is Label && mTemporaryDataObjectTypeMap[c.Tag] != null)
                     {
                        if (mTemporaryDataObjectTypeMap[c.Tag].GetType().ToString().Contains(
                        "StringArray"))
                        {
                           StringArray sa = mTemporaryDataObjectTypeMap[c.Tag] as StringArray;
                           (c as Label).Text = Util.Join(sa, ",");

                        }
                        else if (mTemporaryDataObjectTypeMap[c.Tag].GetType().ToString().Contains(
                        "IntArray"))
                        {
                           IntArray ia = mTemporaryDataObjectTypeMap[c.Tag] as IntArray;
                           (c as Label).Text = Util.Join(ia, ",");

                        }
                        else
                        {
                           (c as Label).Text = mTemporaryDataObjectTypeMap[c.Tag].ToString();
                        }
                     }
                  }
                  catch (Exception e)
                  {
                     e.ToString();
                  }
               }
            }
         }
      }


      /// <summary>
      /// Reads a GroupBox built by CreateUI back into a new PolicyOption. Each input's Tag supplies
      /// the parameter key and type. Empty mandatory fields or an invalid password show one error
      /// message and return null, and any control that is not a GroupBox also returns null.
      /// </summary>
      private PolicyOption SaveProfileStateFromControl(Control c)
      {
         if (c is GroupBox)
         {
            // The default error text for empty mandatory fields; the password branch replaces it
            // with an invalid-password message.
            string profileData = Resource.GetString("NonOptionalFields.Empty");
            // The container's Tag was set to the policy tag in
            // ComputeDataForControlsBeingGenerated, and its selected option id becomes the id of
            // the new option.
            HostProfileTags.PolicyTag pt = c.Tag as HostProfileTags.PolicyTag;
            PolicyOption selOption = new PolicyOption();
            selOption.Parameter = new KeyAnyValueArray();
            selOption.Id = pt.SelectedPolicyOption.Id.Key;

            bool error = false;
            foreach (Control rc in c.Controls)
            {
               // Labels and other display controls fail this test, so only inputs contribute
               // parameters.
               if (rc is TextBox || rc is NumericTextBox ||
                   rc is ComboBox || rc is CheckBox || rc is PasswordControl)
               {
                  Vmomi.Profile.ParameterMetadata popMeta = rc.Tag as Vmomi.Profile.ParameterMetadata;

                  if (popMeta != null)
                  {
                     Vmomi.KeyAnyValue kv = new Vmomi.KeyAnyValue();
                     kv.Key = popMeta.Id.Key;

                     // A value equal to Min means the box was left blank, because the generated
                     // boxes use Min as their hidden default. kv.Value then stays null, which
                     // marks a mandatory field as an error.
                     if (rc is NumericTextBox)
                     {
                        if ((rc as NumericTextBox<int>).Value != (rc as NumericTextBox<int>).Min)
                        {
                           kv.Value = (rc as NumericTextBox<int>).Value;
                        }

                        if (!popMeta.Optional && (kv.Value as Object) == null)
                        {
                           error = true;
                        }
                        else if (popMeta.Optional &&
                        ((kv.Value as Object) != null) &&
                        ((kv.Value as Object).ToString() == ""))
                        {
                           kv.Value = null;
                        }

                     }
                     else if (rc is NumericTextBox<long>)
                     {
                        if ((rc as NumericTextBox<long>).Value != (rc as NumericTextBox<long>).Min)
                        {
                           kv.Value = (rc as NumericTextBox<long>).Value;
                        }

                        if (!popMeta.Optional && (kv.Value as Object) == null)
                        {
                           error = true;
                        }
                        else if (popMeta.Optional &&
                        ((kv.Value as Object) != null) &&
                        ((kv.Value as Object).ToString() == ""))
                        {
                           kv.Value = null;
                        }
                     }
                     else if (rc is TextBox)
                     {
                        // Conversion follows the declared type. Comma-separated text becomes a
                        // StringArray or IntArray, empty text becomes null, and any other type is
                        // stored as the raw text.
                        Type type = (rc.Tag as Vmomi.Profile.ParameterMetadata).Type;

                        if (type == typeof(StringArray))
                        {
                           StringArray sa = null;
                           if (!String.IsNullOrEmpty(rc.Text))
                              sa = Util.ToStringArray(rc.Text);

                           kv.Value = sa;
                        }
                        else if (type == typeof(IntArray))
                        {
                           IntArray ia = null;
                           if (!String.IsNullOrEmpty(rc.Text))
                              ia = Util.ToIntArray(rc.Text);

                           kv.Value = ia;
                        }
                        else
                        {
                           kv.Value = rc.Text;
                        }

                        // An empty mandatory field flags an error. An empty optional string is
                        // turned into null, so it is left out of the parameter list below.
                        if (!popMeta.Optional && ((kv.Value as Object) == null ||
                        (kv.Value as Object).ToString() == ""))
                        {
                           error = true;
                        }
                        else if (popMeta.Optional && ((kv.Value as Object) != null) && (kv.Value as Object).ToString() == "")
                        {
                           kv.Value = null;
                        }

                     }
                     else if (rc is ComboBox)
                     {
                        // Each operator symbol maps to the server's enum name, as the inverse of
                        // the preselection done in CreateUI.
                        string val = (rc as ComboBox).SelectedItem.ToString();
                        if (val == "=")
                        {
                           kv.Value =
                               TypeOps.ServerGivenEnumName(Vmomi.Profile.NumericComparator.equal);
                        }
                        else if (val == "<=")
                        {
                           kv.Value =
                               TypeOps.ServerGivenEnumName(Vmomi.Profile.NumericComparator.lessThanEqual);
                        }
                        else if (val == ">")
                        {
                           kv.Value =
                               TypeOps.ServerGivenEnumName(Vmomi.Profile.NumericComparator.greaterThan);
                        }
                     }
                     else if (rc is CheckBox)
                     {
                        // A checkbox always yields a value, so boolean parameters are never
                        // reported as empty.
                        if ((rc as CheckBox).Checked)
                        {
                           kv.Value = true;
                        }
                        else
                        {
                           kv.Value = false;
                        }
                     }
                     else if (rc is PasswordControl)
                     {
                        PasswordControl pwdControl = rc as PasswordControl;

                        // An invalid password flags an error and switches the message to the
                        // invalid-password text. A valid but empty password is an error only for
                        // mandatory parameters.
                        if (pwdControl.IsValidPassword())
                        {
                           PasswordField pwdField = new PasswordField();
                           pwdField.Value = pwdControl.Password;

                           if (popMeta.Type == typeof(string))
                           {
                              kv.Value = pwdField.Value;
                           }
                           else if (popMeta.Type == typeof(Vmomi.PasswordField))
                           {
                              kv.Value = pwdField;
                           }
                           else
                           {
                              VpxDebug.Assert(false, "Parameter value cannot be saved.\n" +
                                  "PasswordControl does not support " +
                                  "parameter type: " + popMeta.Type.FullName);
                           }

                           if (!popMeta.Optional && String.IsNullOrEmpty(pwdField.Value))
                           {
                              error = true;

                              kv.Value = null;
                           }
                        }
                        else
                        {
                           error = true;

                           profileData = Resource.
                               GetString("HostProfile.InvalidPassword");
                        }
                     }

                     // Mandatory parameters are always appended, even when empty; optional ones
                     // only when they hold a value, so blank optional fields are left out of the
                     // saved option.
                     if (!popMeta.Optional || (kv.Value as Object) != null)
                     {
                        selOption.Parameter.Append(kv as KeyAnyValue);
                     }
                  }
               }
            }

            // The error dialog is shown once for all failing fields; callers treat the null return
            // as a failed save.
            if (error)
            {
               Dialogs.ShowError(profileData);
               return null;
            }

            return selOption;
         }
         else
         {
            return null;
         }
      }

      /// <summary>
      /// Puts the given option into every profile policy with the tag's policy id. It returns false
      /// only for a null option, such as after a validation error, and true even when no policy
      /// matched.
      /// </summary>
      private bool SaveProfile(Vmomi.Profile.PolicyOption policyOption, HostProfileTags.ProfileTag profTag,
                               HostProfileTags.PolicyTag policyTag)
      {
         if (policyOption == null)
         {
            return false;
         }
         // The loop has no break, so every policy carrying this id is updated.
         for (int i = 0; i < (profTag.Profile as ApplyProfile).Policy.Count; i++)
         {
            if ((profTag.Profile as ApplyProfile).Policy[i].Id == policyTag.Policy.Id)
            {
               (profTag.Profile as ApplyProfile).Policy[i].PolicyOption = policyOption;
            }
         }
         return true;
      }

      // returns true if error is present
      private bool PopulateDataObjectValues(object dataObject, GroupBox gb)
      {
         // Writes GroupBox field values into the data object's properties through reflection,
         // matching controls whose Tag text equals the property name. A non-nullable property left
         // empty sets the error result, and the error dialog is shown here.
         bool error = false;
         object originalDataObject = null;
         if (dataObject is QuabeVia.DataObject)
         {
            originalDataObject = (dataObject as QuabeVia.DataObject).ValueClone();
         }
         foreach (PropertyInfo prop in dataObject.GetType().GetProperties())
         {
            if ((prop.Name != "DynamicType") &&
            (prop.Name != "DynamicProperty"))
            {
               // Branch order matters because the checks are substrings. StringArray is tested
               // before String and IntArray before Int, and Long or Int64 before Int, since
               // "Int64" also contains "Int".
               if (prop.PropertyType.FullName.Contains("StringArray"))
               {
                  foreach (Control c in gb.Controls)
                  {
                     if (c is TextBox && c.Tag.ToString() == prop.Name)
                     {

                        QuabeVia.StringArray sa
                           = new QuabeVia.StringArray();

                        if (!String.IsNullOrEmpty((c as TextBox).Text))
                           sa = Util.ToStringArray((c as TextBox).Text);

                        // A non-nullable list must have at least one element; an empty box sets
                        // the error result.
                        if (!prop.PropertyType.Name.Contains("Nullable"))
                        {
                           if (sa.Count == 0)
                              error = true;
                        }

                        prop.SetValue(dataObject, sa, null);
                        break;
                     }
                  }
               }
               else if (prop.PropertyType.FullName.Contains("String"))
               {
                  foreach (Control c in gb.Controls)
                  {
                     if (c is TextBox && c.Tag.ToString() == prop.Name)
                     {
                        // For a nullable string, blank text leaves the property unchanged and the
                        // search over the remaining controls continues.
                        if (prop.PropertyType.Name.Contains("Nullable"))
                        {
                           if ((c as TextBox).Text == "")
                              continue;

                        }
                        prop.SetValue(dataObject, (c as TextBox).Text, null);

                        if (!prop.PropertyType.Name.Contains("Nullable"))
                        {
                           if ((c as TextBox).Text == "")
                              error = true;
                        }
                        break;
                     }
                  }
               }
               else if (prop.PropertyType.FullName.Contains("IntArray"))
               {
                  foreach (Control c in gb.Controls)
                  {
                     if ((c is TextBox) && (c.Tag.ToString() == prop.Name))
                     {
                        IntArray ia = Util.ToIntArray(c.Text);

                        if (!prop.PropertyType.Name.Contains("Nullable"))
                        {
                           if (ia.Count == 0)
                              error = true;
                        }

                        prop.SetValue(dataObject, ia, null);
                        break;
                     }
                  }
               }
               else if (prop.PropertyType.FullName.Contains("Long") || prop.PropertyType.FullName.Contains("Int64"))
               {
                  // Blank long boxes are detected by Value equal to long.MinValue. A nullable
                  // property is then left unset; a non-nullable one sets the error result and
                  // still receives the value.
                  foreach (Control c in gb.Controls)
                  {
                     if (c is NumericTextBox<long> &&
                     c.Tag.ToString() == prop.Name)
                     {
                        if (prop.PropertyType.Name.Contains("Nullable"))
                        {
                           long val = (c as NumericTextBox<long>).Value;
                           if (val == long.MinValue) // min
                              break;

                           prop.SetValue(dataObject, val, null);
                           break;
                        }
                        else
                        {
                           if ((c as NumericTextBox<long>).Value
                               == long.MinValue)
                           {
                              error = true;
                           }
                        }
                        prop.SetValue(dataObject, (c as NumericTextBox<long>).Value, null);
                        break;
                     }
                  }
               }
               else if (prop.PropertyType.FullName.Contains("Int"))
               {
                  // Same rule for int properties, with int.MinValue standing for a blank box.
                  foreach (Control c in gb.Controls)
                  {
                     if (c is NumericTextBox &&
                     c.Tag.ToString() == prop.Name)
                     {
                        if (prop.PropertyType.Name.Contains("Nullable"))
                        {
                           int val = Convert.ToInt32((c as NumericTextBox<int>).Value);
                           if (val == int.MinValue) // min
                              break;

                           prop.SetValue(dataObject, val, null);
                           break;
                        }
                        else
                        {
                           if ((c as NumericTextBox<int>).Value ==
                               int.MinValue)
                           {
                              error = true;
                           }
                        }
                        prop.SetValue(dataObject, (c as NumericTextBox<int>).Value, null);
                        break;
                     }
                  }
               }
               else if (prop.PropertyType.FullName.Contains("Bool"))
               {
                  foreach (Control c in gb.Controls)
                  {
                     if (c is CheckBox && c.Tag.ToString() == prop.Name)
                     {
                        if ((c as CheckBox).Checked)
                        {
                           // Nullable booleans receive bool? values and plain booleans receive
                           // bool, so SetValue gets the property's own type.
                           if (prop.PropertyType == typeof(bool?))
                           {
                              prop.SetValue(dataObject,
                                            new bool?(true),
                                            null);
                           }
                           else
                           {
                              prop.SetValue(dataObject,
                                            true,
                                            null);
                           }
                        }
                        else
                        {
                           if (prop.PropertyType.Name.Contains("Nullable"))
                           {
                              prop.SetValue(dataObject,
                                            new bool?(false),
                                            null);
                           }
                           else
                           {
                              prop.SetValue(dataObject,
                                            false,
                                            null);
                           }
                        }
                        break;
                     }
                  }
               }
            }
         }

         if (error)
         {
            if (dataObject is QuabeVia.DataObject)
            {
               dataObject = originalDataObject;
            }
            // The error message is shown here, so callers only need to check the returned flag.
            Dialogs.ShowError(Resource.GetString("NonOptionalFields.Empty"));
         }
         return error;
      }


      /// <summary>
      /// Turns a type name containing "Vim" into its Vmomi form: "Vim" becomes "Vmomi", the
      /// character after the first dot is uppercased, and the last dot becomes '+'.
      /// "Vim.profile.Foo.Bar" becomes "Vmomi.Profile.Foo+Bar"; a name without "Vim" gives "".
      /// </summary>
      private string GetVmomiName(String typeName)
      {
         String ret = "";
         if (typeName.Contains("Vim"))
         {
            string tmp = typeName;
            tmp = tmp.Replace("Vim", "Vmomi");
            int lastIndex = tmp.LastIndexOf(".");
            // firstIndex points at the character right after the first dot, which is the one to
            // uppercase.
            int firstIndex = tmp.IndexOf(".") + 1;

            char[] ch = tmp.ToCharArray();
            // Reflection uses '+' to separate a nested type from the type that contains it, so the
            // last dot becomes '+'.
            ch[lastIndex] = '+';
            ch[firstIndex] = tmp.Substring(firstIndex, 1).ToUpper()[0];

            for (int i = 0; i < ch.Length; i++)
            {
               ret += ch[i];
            }
         }
         return ret;
      }

      /// <summary>
      /// Builds the selected option from the edited data objects: each parameter takes the first
      /// object in the DataControl's map whose runtime type equals the parameter type. The result
      /// then replaces the option of every profile policy with the clone's policy id.
      /// </summary>
      private void SetDataObjectAsPolicyOption(DataControl dc)
      {
         PolicyOption newPolicyOption = new PolicyOption();
         newPolicyOption.Parameter = new KeyAnyValueArray();
         newPolicyOption.Id = mPolicyTagClone.SelectedPolicyOption.Id.Key;

         foreach (ParameterMetadata popMeta in
            mPolicyTagClone.SelectedPolicyOption.Parameter)
         {
            // A null map value returns from the method at once, so nothing is written to the
            // profile for this save.
            foreach (Object o in dc.DataObjectControlMap.Values)
            {
               if (o == null)
                  return;
               if (popMeta.Type == o.GetType())
               {
                  KeyAnyValue kv = new KeyAnyValue();
                  kv.Key = popMeta.Id.Key;
                  kv.Value = o;
                  newPolicyOption.Parameter.Append(kv);
                  break;
               }
            }
         }

         HostProfileTags.ProfileTag profTag = mProfileTag;

         // As in SaveProfile, every policy with a matching id receives the new option.
         for (int i = 0; i < (profTag.Profile as ApplyProfile).Policy.Count; i++)
         {
            if ((profTag.Profile as ApplyProfile).Policy[i].Id == mPolicyTagClone.Policy.Id)
            {
               (profTag.Profile as ApplyProfile).Policy[i].PolicyOption = newPolicyOption;
            }
         }
      }

      /// <summary>
      /// Writes the working composite option, upcast to PolicyOption, into every profile policy
      /// with the tag's policy id; it returns false only for a null option.
      /// </summary>
      private bool SaveProfileWithCompositePolicy(Vmomi.Profile.CompositePolicyOption policyOption, HostProfileTags.PolicyTag policyTag)
      {
         if (policyOption == null)
         {
            return false;
         }
         HostProfileTags.ProfileTag profTag = mProfileTag;
         if ((profTag.Profile as ApplyProfile).Policy.Count > 0)
         {
            for (int i = 0; i < (profTag.Profile as ApplyProfile).Policy.Count; i++)
            {
               if ((profTag.Profile as ApplyProfile).Policy[i].Id == policyTag.Policy.Id)
               {
                  (profTag.Profile as ApplyProfile).Policy[i].PolicyOption
                      = (PolicyOption)policyOption;
               }
            }
         }
         return true;
      }

      /// <summary>
      /// Brings the working composite in line with the checklist. For each registered key, an
      /// unchecked row removes the matching sub-option, and a checked row with committed parameters
      /// updates the existing sub-option or appends a new one. A checked row that was never
      /// committed keeps whatever the composite already held.
      /// </summary>
      private void SaveCompositePolicyOption()
      {
         // The keys come from CreateCompositeUI and IndividualCompositeSave, so every listed
         // sub-option is visited even if it was never edited.
         foreach (Object key in mCompositePolicyOptionParameterMap.Keys)
         {
            bool modified = false;
            for (int i = 0; i < mCompositePolicyList.Items.Count; i++)
            {
               if ((mCompositePolicyList.Items[i].Tag as PolicyOptionMetadata).Id.Key == (string)key)
               {
                  // Image index 1 means the row is checked; the search stops at the matching row.
                  if ((mCompositePolicyList.GetObject(
                      mCompositePolicyList.Items[i].SubItems[0]) as ImageObject).ImageIndex == 1)
                  {
                     modified = true;
                     break;
                  }
                  else
                  {
                     // An unchecked row drops its sub-option from the composite. If the composite
                     // does not contain it, nothing changes.
                     PolicyOption toBeRemoved = null;
                     foreach (PolicyOption policyOption in
                            mCompositePolicyOption.Option)
                     {
                        if (policyOption.Id == (string)key)
                        {
                           toBeRemoved = policyOption;
                           break;
                        }
                     }
                     if (toBeRemoved != null)
                        mCompositePolicyOption.Option.Remove(toBeRemoved);
                  }
               }
            }
            // Example: key "a" checked with committed parameters updates or adds "a"; key "b"
            // unchecked but present in the composite is removed by the branch above.
            if (modified)
            {
               string id = (string)key;
               KeyAnyValueArray kvArray = mCompositePolicyOptionParameterMap[id] as KeyAnyValueArray;

               // A null entry means the row was never committed in this session, so the
               // composite's existing data for it is kept.
               if (kvArray != null)
               {
                  PolicyOption po = new PolicyOption();
                  po.Parameter = kvArray;
                  po.Id = id;
                  PolicyOption discrepantPolicyOption = null;
                  foreach (PolicyOption policyOption in
                         mCompositePolicyOption.Option)
                  {
                     if (policyOption.Id == id)
                     {
                        discrepantPolicyOption = policyOption;
                        break;
                     }
                  }
                  // An existing sub-option keeps its object and only receives the new parameter
                  // array; otherwise a new option with this id is appended.
                  if (discrepantPolicyOption != null)
                  {
                     discrepantPolicyOption.Parameter = po.Parameter;
                  }
                  else
                  {
                     mCompositePolicyOption.Option.Append(po);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Composite counterpart of SetDataObjectAsPolicyOption. It builds the option for the
      /// sub-option selected in the checklist from the DataControl's objects, matching by runtime
      /// type, and returns it instead of writing to the profile.
      /// </summary>
      private PolicyOption SetDataObjectAsCompositePolicyOption(DataControl dc)
      {
         PolicyOption newPolicyOption = new PolicyOption();
         newPolicyOption.Parameter = new KeyAnyValueArray();
         newPolicyOption.Id = (mCompositePolicyList.SelectedItems[0].Tag as PolicyOptionMetadata).Id.Key;

         foreach (Vmomi.Profile.ParameterMetadata popMeta in
            (mCompositePolicyList.SelectedItems[0].Tag as PolicyOptionMetadata).Parameter)
         {
            foreach (Object o in dc.DataObjectControlMap.Values)
            {
               if (popMeta.Type == o.GetType())
               {
                  KeyAnyValue kv = new KeyAnyValue();
                  kv.Key = popMeta.Id.Key;
                  kv.Value = o;
                  newPolicyOption.Parameter.Append(kv);
                  break;
               }
            }
         }
         return newPolicyOption;
      }
      /// <summary>
      /// Commits the sub-option currently shown in the composite panel into
      /// mCompositePolicyOptionParameterMap and then reconciles the composite. It returns false on
      /// a validation failure, which makes BeforeSelect cancel the selection change, and true when
      /// no row is selected.
      /// </summary>
      private bool IndividualCompositeSave()
      {
         if (mCompositePolicyList.SelectedItems.Count > 0)
         {
            // With no working composite yet, an empty one is created with the selected composite
            // option's id, so there is a list to add sub-options to.
            if (mCompositePolicyOption == null)
            {
               mCompositePolicyOption = new CompositePolicyOption();
               mCompositePolicyOption.Option = new PolicyOptionArray();

               mCompositePolicyOption.Id = mPolicyTagClone.SelectedPolicyOption.Id.Key;
            }

            // A null panel Tag means simple fields; a DataControl there means a data-object
            // editor.
            if (mCompositeControlPanel.Tag == null)
            {
               foreach (Control c in mCompositeControlPanel.Controls)
               {
                  PolicyOption policyOption = SaveProfileStateFromControl(c);
                  if (policyOption == null)
                  {
                     return false;
                  }
                  else
                  {
                     Vmomi.Profile.PolicyOptionMetadata metadata =
                        mCompositePolicyList.SelectedItems[0].Tag as
                        Vmomi.Profile.PolicyOptionMetadata;
                     // SaveProfileStateFromControl gives the option the composite's id, taken from
                     // the container's tag, so only its parameters are kept, stored under the
                     // selected sub-option's key.
                     mCompositePolicyOptionParameterMap[metadata.Id.Key] = policyOption.Parameter;

                     SaveCompositePolicyOption();
                  }
               }
            }
            else
            {
               // The DataControl stored on the panel by CreateUI describes the data-object editor
               // now shown.
               DataControl dc = mCompositeControlPanel.Tag as DataControl;
               if (dc.Type.IsSubclassOf(typeof(QuabeVia.DataObject)))
               {
                  bool error = false;
                  foreach (Control control in mCompositeControlPanel.Controls[0].Controls)
                  {

                     if (control is GroupBox)
                     {
                        // Every GroupBox is still written even after an error, because the call
                        // comes before the || operator. Once an error has occurred, later boxes
                        // are no longer recorded in the map.
                        error = PopulateDataObjectValues(control.Tag, control as GroupBox) || error;
                        if (!error)
                        {
                           dc.DataObjectControlMap[control as GroupBox] = control.Tag;

                        }
                     }
                  }
                  if (!error)
                  {
                     PolicyOption po = SetDataObjectAsCompositePolicyOption(dc);

                     if (po == null)
                     {
                        return false;
                     }
                     Vmomi.Profile.PolicyOptionMetadata metadata =
                        mCompositePolicyList.SelectedItems[0].Tag as
                        Vmomi.Profile.PolicyOptionMetadata;
                     mCompositePolicyOptionParameterMap[metadata.Id.Key] = po.Parameter;

                     SaveCompositePolicyOption();
                  }
               }
            }
         }
         return true;
      }
      /// <summary>
      /// Commits the current edits to the profile and the caller's tag. Both panel Tags null means
      /// simple fields or a composite; a non-null Tag means a data-object editor. It returns false
      /// when validation fails or no option could be built, and on success calls SavePolicyTag,
      /// which raises ProfileChanged.
      /// </summary>
      public bool SaveSelectedPolicyOption()
      {
         // Null Tags on both panels mean no data-object control is active, so simple fields or the
         // composite are saved.
         if (mControlPanel.Tag == null && mCompositeControlPanel.Tag == null)
         {

            if (mCompositePolicyOption != null)
            {
               if (SaveProfileWithCompositePolicy(
               mCompositePolicyOption, mPolicyTagClone))
               {
                  SavePolicyTag();
                  return true;
               }
               else
                  return false;
            }
            else if (mControlPanel.Controls.Count > 0)
            {
               // The loop returns on its first pass, so only the first child of the panel, the
               // generated GroupBox, is saved.
               foreach (Control c in mControlPanel.Controls)
               {
                  if (SaveProfile(SaveProfileStateFromControl(c), mProfileTag,
                      c.Tag as HostProfileTags.PolicyTag))
                  {
                     SavePolicyTag();
                     return true;
                  }
                  else
                  {
                     return false;
                  }
               }
            }
            else
            {
               // An option with no generated fields is saved as its id alone, with no parameters.
               PolicyOption selOption = new PolicyOption();
               selOption.Id = mPolicyTagClone.SelectedPolicyOption.Id.Key;
               if (SaveProfile(selOption, mProfileTag,
                   mPolicyTagClone))
               {
                  SavePolicyTag();
               }
               else
               {
                  return false;
               }
            }
         }
         else
         {
            // The non-composite path reads the DataControl stored on the main panel by CreateUI.
            DataControl dc = null;
            if (mCompositePolicyOption == null)
            {
               dc = mControlPanel.Tag as DataControl;

               if (dc.Type.IsSubclassOf(typeof(QuabeVia.DataObject)))
               {
                  bool error = false;
                  foreach (Control control in mControlPanel.Controls[0].Controls)
                  {
                     if (control is GroupBox)
                     {
                        // As in IndividualCompositeSave, every GroupBox is written while errors
                        // accumulate, and only boxes reached before the first error are recorded
                        // in the map.
                        error = PopulateDataObjectValues(control.Tag, control as GroupBox) || error;
                        if (!error)
                        {
                           dc.DataObjectControlMap[control as GroupBox] = control.Tag;

                        }
                     }
                  }

                  if (!error)
                  {
                     // The profile and the caller's tag are updated only when no field failed
                     // validation.
                     SetDataObjectAsPolicyOption(dc);
                     SavePolicyTag();
                  }
                  return !error;

               }
            }
            else
            {
               // A data-object editor shown for a sub-option saves the whole working composite;
               // the sub-option's own edits were committed earlier through
               // IndividualCompositeSave.
               if (SaveProfileWithCompositePolicy(
               mCompositePolicyOption, mPolicyTagClone))
               {
                  SavePolicyTag();
                  return true;
               }
               else
                  return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Copies the committed fields of the working clone into the caller's tag, then notifies
      /// subscribers. It runs only after the profile itself has been updated.
      /// </summary>
      private void SavePolicyTag()
      {
         mPolicyTag.Policy = mPolicyTagClone.Policy;
         mPolicyTag.PolicyArr = mPolicyTagClone.PolicyArr;
         mPolicyTag.PolicyOptionParameterMap = mPolicyTagClone.PolicyOptionParameterMap;
         mPolicyTag.PopMetaArr = mPolicyTagClone.PopMetaArr;
         mPolicyTag.SelectedPolicyOption = mPolicyTagClone.SelectedPolicyOption;

         // Subscribers receive the caller's tag, not the clone.
         if (mProfileChanged != null)
         {
            mProfileChanged(mPolicyTag);
         }
      }

      private void mPolicyOptionSaveBtn_Click(object sender, EventArgs e)
      {
         // Saves the fields, then starts again from the tag it committed and rebuilds the fields
         // for the current option.
         if (!SaveSelectedPolicyOption())
            return;
         // The new clone starts from the committed tag, so later edits and rebuilds read the saved
         // state.
         mPolicyTagClone = mPolicyTag.Clone();

         string selectedOption = (string)mPolicyOptionsComboBox.SelectedItem;
         Vmomi.Profile.PolicyOptionMetadata selectedPopMeta =
            mPolicyOptionMetadataMap[selectedOption];
         mPolicyTagClone.SelectedPolicyOption = selectedPopMeta;
         // For a composite option only the checklist is rebuilt; CreateCompositeUI keeps the
         // current working composite because it is not null.
         if (selectedPopMeta is Vmomi.Profile.CompositePolicyOptionMetadata)
         {
            // Populate the ListView with policies
            CreateCompositeUI(mPolicyTagClone, selectedOption);
         }
         else
         {
            CreateUI(mPolicyTagClone, mDeferredParameterTag,
        mPolicyOptionMetadataMap[selectedOption].Parameter, false);
         }
      }
      #endregion
   }
}
