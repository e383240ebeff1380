/*
 * Lets the user enable or disable parts of a host profile's configuration through a checkbox tree.
 * On load it starts two asynchronous calls, a profile metadata query and a config fetch, which
 * both end in OnInvocationReturn; the tree is built only once both results and the constructor's
 * objects are present. The tree mirrors a working copy of the configuration's apply profile, found
 * by reflection: each item's tag holds the underlying profile or array, and a parent's checkbox is
 * derived from its children. On OK the checkboxes are written back into the copy's Enabled flags,
 * and a clone of the copy is exposed through ConfigSpec, while IsConfigChanged compares the copy
 * with the fetched original.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

using QuabeVia;
using DataObject = QuabeVia.DataObject;
using Vmomi.Profile.Host;
using VmomiBase = Vmomi;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClient.Common;
using VpxClient.Common.Util;

namespace VpxClient.HostProfile
{
   public partial class FormEnableDisableProfile : Form
   {
      /// <summary>
      /// The two column images are added in the same order as the ProfileImages values, so Profile
      /// is index 0 and Folder is index 1.
      /// </summary>
      public FormEnableDisableProfile()
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
         columnProfile.AddColumnImage(Resource.GetImage("icons/HostProfile/host_profile"));
         columnProfile.AddColumnImage(Resource.GetImage("icons/folder"));
         columnProfile.HasCheckBox = true;
      }

      /// <summary>
      /// With a null host profile, mCatalogManager stays null, so IsAllDataCollected never becomes
      /// true and the tree is never built.
      /// </summary>
      public FormEnableDisableProfile(ProfileManager profileManager, Vmomi.Profile.Host.HostProfile hostProfile) : this()
      {
         mProfileManager = profileManager;
         mHostProfile = hostProfile;
         if (mHostProfile != null)
         {
            mCatalogManager = mHostProfile.Service.CatalogManager;
         }
      }

      /// <summary>
      /// Stays null until OK is accepted and CreateConfigSpec runs.
      /// </summary>
      public Vmomi.Profile.Host.HostProfile.ConfigSpec ConfigSpec
      {
         get { return mConfigSpec; }
      }

      /// <summary>
      /// False while either config is still missing; otherwise compares the working copy, which is
      /// edited only in btnOk_Click, against the fetched original.
      /// </summary>
      public bool IsConfigChanged
      {
         get
         {
            bool configChanged = false;

            if ((mOriginalConfig != null) && (mConfig != null))
            {
               DataObject valueEssential = mConfig;
               configChanged = !valueEssential.IsEquivalent(mOriginalConfig);
            }

            return configChanged;
         }
      }

      /// <summary>
      /// Gate for InitializeUI; both async callbacks check it, so whichever result arrives second
      /// triggers the tree build.
      /// </summary>
      private bool IsAllDataCollected
      {
         get
         {
            return ((mProfileManager != null)
               && (mHostProfile != null)
               && (mOriginalConfig != null)
               && (mConfig != null)
               && (mProfileMetadataMap != null)
               && (mCatalogManager != null));
         }
      }

      /// <summary>
      /// True for any ArrayObject whose element type is ApplyProfile or a subclass, even an empty
      /// one; null or non-array objects give false.
      /// </summary>
      private bool IsArrayOfApplyProfiles(object obj)
      {
         ArrayObject arrayObject = obj as ArrayObject;
         return ((arrayObject != null) 
            && (typeof(Vmomi.Profile.ApplyProfile).IsAssignableFrom(arrayObject.ElementType)));
      }

      /// <summary>
      /// The list shows as loading and OK stays disabled until InitializeUI runs; both calls are
      /// issued without waiting, and they may return in either order.
      /// </summary>
      protected override void OnLoad(EventArgs e)
      {
         listProfiles.Loading = true;
         btnOk.Enabled = false;

         mProfileManager.QueryProfileMetadata(null, mHostProfile,
            new MethodInvocationReturnHandler(OnQueryProfileMetadataReturn));
         mHostProfile.GetConfig(new PropertyInvocationReturnHandler(OnGetConfigReturn));

         base.OnLoad(e);
      }

      /// <summary>
      /// OK is enabled only after the tree exists, so btnOk_Click always finds the root item.
      /// </summary>
      private void InitializeUI()
      {
         PopulateProfileList();
         btnOk.Enabled = true;
      }

      /// <summary>
      /// Label and summary are replaced in place with localized text. Generic profile types are
      /// keyed by ProfileTypeName and others by the key type's full name; a later entry with the
      /// same key overwrites an earlier one.
      /// </summary>
      private void InitializeProfileMetadataMap(Vmomi.Profile.ProfileMetadataArray profMetadataArray)
      {
         mProfileMetadataMap = new Dictionary<string, Vmomi.Profile.ProfileMetadata>();

         foreach (Vmomi.Profile.ProfileMetadata profMetadata in profMetadataArray)
         {
            profMetadata.Description.Label = Util.GetLocalizedStringsForProfiles(mCatalogManager,
               profMetadata.Description.Label,
               profMetadata.Description.MessageCatalogKeyPrefix,
               ".label",
               profMetadata.Description.MessageArg);

            profMetadata.Description.Summary = Util.GetLocalizedStringsForProfiles(mCatalogManager,
               profMetadata.Description.Summary,
               profMetadata.Description.MessageCatalogKeyPrefix,
               ".summary",
               profMetadata.Description.MessageArg);

            string metadataKey = Util.IsGenericProfileType(profMetadata.Key) ?
               profMetadata.ProfileTypeName : profMetadata.Key.FullName;

            mProfileMetadataMap[metadataKey] = profMetadata;
         }
      }

      /// <summary>
      /// Redraw and checkbox propagation are off while building, so setting each item's state does
      /// not cascade through the tree; the finally block restores both and clears Loading even if
      /// building throws.
      /// </summary>
      private void PopulateProfileList()
      {
         try
         {
            ListViewItem rootItem;

            using (new HourglassCursor())
            {
               listProfiles.SetRedraw(0);

               rootItem = CreateRootItem();

               listProfiles.PropagateCheckboxStates = false;
               BuildTree(rootItem);
               listProfiles.ExpandItem(rootItem);

               listProfiles.Focus();
            }
         }
         finally
         {
            listProfiles.PropagateCheckboxStates = true;
            listProfiles.SetRedraw(1);
            listProfiles.Loading = false;
         }
      }

      /// <summary>
      /// The root is added at top level, so it is Items[0], which btnOk_Click relies on.
      /// </summary>
      private ListViewItem CreateRootItem()
      {
         ListViewItem rootItem = listProfiles.AddItem(mConfig.Name, GetImageIndex(mConfig.ApplyProfile));

         listProfiles.SetItemTag(rootItem, mConfig.ApplyProfile);
         listProfiles.Items.Add(rootItem);

         CheckBoxState cbState = mConfig.ApplyProfile.Enabled ? CheckBoxState.Checked : CheckBoxState.Unchecked; 
         listProfiles.SetCheckBoxState(rootItem, cbState, false);
         
         return rootItem;
      }

      /// <summary>
      /// Depth first: every child subtree is built before its parent's checkbox is set, so
      /// DetermineItemCheckState sees the children's final states.
      /// </summary>
      private void BuildTree(ListViewItem rootItem)
      {
         object itemTag = listProfiles.GetItemTag(rootItem);

         if (itemTag is Vmomi.Profile.ApplyProfile)  // non-leaf node
         {
            Type applyProfileType = itemTag.GetType();
            PropertyInfo[] properties = applyProfileType.GetProperties();

            foreach (PropertyInfo p in properties)
            {
               // Every public property of the profile object is read by reflection, whether or not
               // it holds a profile.
               object propertyValue = p.GetValue(itemTag, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, null, null);
               // Static route arrays get no tree items at all.
               if (p.PropertyType == typeof(StaticRouteProfileArray))
               {
                  continue;
               }
               else if ((propertyValue is Vmomi.Profile.ApplyProfile) ||
                   (IsArrayOfApplyProfiles(propertyValue)
                     && (propertyValue as ArrayObject).Count > 0))
               {
                  // A single profile is looked up by the declared property type, an array by its
                  // element type.
                  string metadataKey = (propertyValue is Vmomi.Profile.ApplyProfile) ?
                     p.PropertyType.FullName :
                     (propertyValue as ArrayObject).ElementType.FullName;

                  ListViewItem item = AddItem(metadataKey, propertyValue, rootItem);
                  AdjustItemText(item, p);

                  BuildTree(item);

                  // Array items have no Enabled flag of their own; they start unchecked, but since
                  // only non-empty arrays reach here, their state always comes from their
                  // children.
                  bool enabled = (propertyValue is Vmomi.Profile.ApplyProfile) ?
                     (propertyValue as Vmomi.Profile.ApplyProfile).Enabled : false;
                  CheckBoxState state = DetermineItemCheckState(item, enabled);
                  listProfiles.SetCheckBoxState(item, state, false);
               }
               else if (propertyValue is Vmomi.Profile.ApplyProfilePropertyArray)
               {
                  // Generic profile properties are attached directly under the current item rather
                  // than under an item of their own.
                  AddGenericProfiles(rootItem, propertyValue as Vmomi.Profile.ApplyProfilePropertyArray);
               }
            }
         }
         else if (IsArrayOfApplyProfiles(itemTag))  // encounters a leaf node
         {
            // An array item's elements become its children, one item per profile.
            ArrayObject arrayOfApplyProfiles = (ArrayObject)itemTag;

            if (arrayOfApplyProfiles != null && arrayOfApplyProfiles.Count > 0)
            {
               // Get Metadatakey using data objects because arrays are always singular and the entries can be generic.
               string metadataKey = Util.IsGenericProfileType(arrayOfApplyProfiles.GetElement(0).GetType()) ?
                  (arrayOfApplyProfiles.GetElement(0) as Vmomi.Profile.ApplyProfile).ProfileTypeName : arrayOfApplyProfiles.GetElement(0).GetType().FullName;

               // Sorting happens in place before items are added, so the display order and the
               // working copy both follow the metadata's sort spec.
               SortProfiles(arrayOfApplyProfiles, metadataKey);

               foreach (Vmomi.Profile.ApplyProfile profile in arrayOfApplyProfiles)
               {
                  ListViewItem item = AddItem(metadataKey, profile, rootItem);
                  BuildTree(item);

                  CheckBoxState cbState = DetermineItemCheckState(item, profile.Enabled);
                  listProfiles.SetCheckBoxState(item, cbState, false);
               }
            }
         }
      }

      /// <summary>
      /// Each property holding at least one profile becomes a child named by its PropertyName,
      /// which is also the metadata key. A property with exactly one profile of the plain
      /// ApplyProfile type (not a subclass) is shown as that profile itself; otherwise the whole
      /// collection is the tag, and the default of true only matters if the item ends up with no
      /// children.
      /// </summary>
      void AddGenericProfiles(ListViewItem rootItem, Vmomi.Profile.ApplyProfilePropertyArray genericProfiles)
      {
         if (genericProfiles != null)
         {
            foreach (Vmomi.Profile.ApplyProfileProperty applyProf in genericProfiles)
            {
               if (applyProf.Profile != null && applyProf.Profile.Count > 0)
               {
                  string metadataKey = applyProf.PropertyName;
                  object itemTag = applyProf.Profile;

                  // Special case when we have only one applyprofile associated to a property, then just add applyprofile to tree.
                  bool enable = true;
                  if (applyProf.Profile.Count == 1 && applyProf.Profile[0].GetType() == typeof(Vmomi.Profile.ApplyProfile))
                  {
                     enable = applyProf.Profile[0].Enabled;
                     itemTag = applyProf.Profile[0];
                  }

                  ListViewItem item = AddItem(metadataKey, itemTag, rootItem);
                  BuildTree(item);

                  CheckBoxState cbState = DetermineItemCheckState(item, enable);
                  listProfiles.SetCheckBoxState(item, cbState, false);

               }
            }
         }
      }

      /// <summary>
      /// A leaf keeps the enabled flag. A parent follows its children: for 3 children, 3 checked
      /// gives Checked, 0 checked and 3 unchecked gives Unchecked, and 2 checked with 1 unchecked
      /// gives MixedState. A MixedState child counts as neither, so any mixed child makes the
      /// parent mixed.
      /// </summary>
      private CheckBoxState DetermineItemCheckState(ListViewItem item, bool enabled)
      {
         //set the default state based on whether API says we're enabled
         CheckBoxState state = enabled ? CheckBoxState.Checked : CheckBoxState.Unchecked;

         //adjust the state based on whether our children are enabled,
         //only if we're really a non-leaf node
         ItemInfo info = item.Tag as ItemInfo;
         if (info.ChildItemCount > 0)
         {
            int cbChecked = 0, cbUnchecked = 0;

            foreach (ListViewItem childItem in info.ChildItems)
            {
               CheckBoxState childState = listProfiles.GetCheckBoxState(childItem);

               if (childState == CheckBoxState.Checked)
               {
                  cbChecked++;
               }
               else if (childState == CheckBoxState.Unchecked)
               {
                  cbUnchecked++;
               }
            }

            if ((cbChecked == 0) && (cbUnchecked == info.ChildItemCount))
            {
               // if all the children are unchecked, uncheck the parent
               state = CheckBoxState.Unchecked;
            }
            else if ((cbChecked == info.ChildItemCount) && (cbUnchecked == 0))
            {
               // if all the children are checked, check the parent
               state = CheckBoxState.Checked;
            }
            else
            {
               // if some of the children are checked and unchecked, set the parent to an in-between (mixed) state
               state = CheckBoxState.MixedState;
            }
         }

         return state;
      }

      /// <summary>
      /// Only ApplyProfile tags are updated; array items have nothing to write. Checked and
      /// MixedState both count as enabled. Recursing over every child covers the whole subtree.
      /// </summary>
      private void SetProfileEnabledState(ListViewItem item)
      {
         object itemTag = listProfiles.GetItemTag(item);

         //we set just our own state; rely on recursion to walk all the items in the tree
         if (itemTag is Vmomi.Profile.ApplyProfile)
         {
            //"mixed state" doesn't make sense here, so we don't bother checking for it
            bool enabled = (listProfiles.GetCheckBoxState(item) != CheckBoxState.Unchecked);

            (itemTag as Vmomi.Profile.ApplyProfile).Enabled = enabled;
         }

         //recurse on our children, if any
         ItemInfo info = item.Tag as ItemInfo;
         if (info.ChildItemCount > 0)
         {
            foreach (ListViewItem childItem in info.ChildItems)
            {
               SetProfileEnabledState(childItem);
            }
         }
      }

      /// <summary>
      /// For arrays the label is cut at the first brace, so a label like "Foo {0}" becomes "Foo".
      /// Objects that are neither arrays nor profiles yield an empty name.
      /// </summary>
      private string GetNameFromLabel(object obj, string label)
      {
         string name = string.Empty;

         // Found array object so items are named after the type.
         if (IsArrayOfApplyProfiles(obj))
         {
            name = label.Contains("{") ? label.Remove(label.IndexOf("{")) : label;
         }
         else if (obj is Vmomi.Profile.ApplyProfile)
         {
            Vmomi.Profile.ApplyProfile applyProfile = obj as Vmomi.Profile.ApplyProfile;

            // Only policies have parameters.
            name = Util.GetNameFromLabel(applyProfile, label);
         }

         return name.Trim();
      }

      /// <summary>
      /// Util.AdjustProfileName may rewrite the text for this property; the cell is updated only
      /// when the text actually changed.
      /// </summary>
      private void AdjustItemText(ListViewItem item, PropertyInfo property)
      {
         string oldText = item.SubItems[columnProfile.Index].Text;
         string newText = oldText;

         Util.AdjustProfileName(ref newText, property);
         if (oldText != newText)  //replace only when necessary to eliminate flickering
         {
            listProfiles.UpdateTextSubitem(item, columnProfile.Index, newText);
         }
      }

      /// <summary>
      /// When the metadata key is missing from the map, the fallback label is the type name (the
      /// array's element type for arrays), except for the plain ApplyProfile type, whose name says
      /// nothing, so the metadata key is used instead. The new item is appended as the parent's
      /// last child.
      /// </summary>
      private ListViewItem AddItem(string metadataKey, object tag, ListViewItem parentItem)
      {
         Vmomi.Profile.ProfileMetadata profMetadata;
         Type type = IsArrayOfApplyProfiles(tag) ? (tag as ArrayObject).ElementType : tag.GetType();

         // Since the array types don't have a label and all profiles and prefixed with the array type, use
         // that if the metadata key is not found in the map.
         string defaultLabel = type != typeof(Vmomi.Profile.ApplyProfile) ? type.Name : metadataKey;

         string label = mProfileMetadataMap.TryGetValue(metadataKey, out profMetadata) ?
            profMetadata.Description.Label : defaultLabel;

         string name = GetNameFromLabel(tag, label);

         // Profile labels can contain special characters that must be entered correctly in the client. (ex: 'disk.(maxVMKLUNCount}')
         name = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(name);

         ListViewItem item = listProfiles.AddItem(name, GetImageIndex(tag));

         listProfiles.SetItemTag(item, tag);
         listProfiles.AddChildItem(item, parentItem, -1);

         return item;
      }

      /// <summary>
      /// Order is left unchanged when the key has no metadata or the metadata has no sort spec.
      /// </summary>
      private void SortProfiles(ArrayObject arrayOfProfiles, string metadataKey)
      {
         Vmomi.Profile.ProfileMetadata profileMetadata = null;
         mProfileMetadataMap.TryGetValue(metadataKey, out profileMetadata);

         if ((profileMetadata != null) && (profileMetadata.SortSpec != null) && (profileMetadata.SortSpec.Count > 0))
         {
            Util.SortProfiles(arrayOfProfiles, profileMetadata);
         }
      }

      /// <summary>
      /// An error is shown and the dialog cancelled only while it is visible. The fetched config is
      /// kept as the original, and a value clone becomes the working copy that the tree edits. The
      /// metadata result is recognized by its return type.
      /// </summary>
      private void OnInvocationReturn(Invocation invocation)
      {
         if ((invocation.Error != null) && Visible)
         {
            VpxClientCommon.Util.Dialogs.ShowException(invocation.Error);
            DialogResult = DialogResult.Cancel;
            return;
         }

         if (invocation.ReturnValue is Vmomi.Profile.Host.HostProfile.ConfigInfo)
         {
            mOriginalConfig = invocation.ReturnValue as Vmomi.Profile.Host.HostProfile.ConfigInfo;
            mConfig = (Vmomi.Profile.Host.HostProfile.ConfigInfo)((DataObject)mOriginalConfig).ValueClone();
         }
         else if (invocation.ReturnType == typeof(Vmomi.Profile.ProfileMetadataArray))
         {
            InitializeProfileMetadataMap(invocation.ReturnValue as Vmomi.Profile.ProfileMetadataArray);
         }

         if (IsAllDataCollected)
         {
            InitializeUI();
         }
      }

      /// <summary>
      /// Adapts the property callback to the shared handler.
      /// </summary>
      private void OnGetConfigReturn(PropertyInvocation pi)
      {
         OnInvocationReturn(pi);
      }

      /// <summary>
      /// Adapts the method callback to the shared handler.
      /// </summary>
      private void OnQueryProfileMetadataReturn(MethodInvocation mi)
      {
         OnInvocationReturn(mi);
      }

      /// <summary>
      /// Profiles get the Profile image, profile arrays the Folder image, and any other object
      /// falls back to Profile.
      /// </summary>
      private int GetImageIndex(object obj)
      {
         Type type = obj.GetType();
         if (typeof(Vmomi.Profile.ApplyProfile).IsAssignableFrom(type))
         {
            return (int)ProfileImages.Profile;
         }
         else if (IsArrayOfApplyProfiles(obj))
         {
            return (int)ProfileImages.Folder;
         }
         return (int)ProfileImages.Profile;
      }

      /// <summary>
      /// Writes the checkboxes back into the working copy and builds the spec before closing with
      /// OK; with an empty list the click does nothing.
      /// </summary>
      private void btnOk_Click(object sender, EventArgs e)
      {
         if (listProfiles.Items.Count > 0)
         {
            ListViewItem rootItem = listProfiles.Items[0];
            SetProfileEnabledState(rootItem);

            CreateConfigSpec();

            DialogResult = DialogResult.OK;
         }
      }

      /// <summary>
      /// The spec carries a clone of the edited apply profile, so it does not share the tree's tag
      /// objects.
      /// </summary>
      private void CreateConfigSpec()
      {
         Vmomi.Profile.Host.HostProfile.CompleteConfigSpec cs = new Vmomi.Profile.Host.HostProfile.CompleteConfigSpec();

         cs.ApplyProfile = (mConfig.ApplyProfile as HostApplyProfile).ValueClone() as HostApplyProfile;

         mConfigSpec = cs;
      }

      /// <summary>
      /// Acts only when exactly one item is selected; a MixedState item becomes Checked.
      /// </summary>
      private void ToggleSelectedItemCheckedState()
      {
         if (listProfiles.SelectedItems.Count == 1)
         {
            ListViewItem selectedItem = listProfiles.SelectedItems[0];
            
            CheckBoxState state = listProfiles.GetCheckBoxState(selectedItem);
            state = (state == CheckBoxState.Checked) ? CheckBoxState.Unchecked : CheckBoxState.Checked;
            listProfiles.SetCheckBoxState(selectedItem, state, true);
         }
      }

      private void btnHelp_Click(object sender, EventArgs e)
      {
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_PROFILE_CONFIG_ENABLE");
      }

      /// <summary>
      /// Space toggles the selected item's checkbox.
      /// </summary>
      private void listProfiles_KeyUp(object sender, KeyEventArgs e)
      {
         if (e.KeyData == Keys.Space)
         {
            ToggleSelectedItemCheckedState();
         }
      }

      /// <summary>
      /// Indices into the column images added in the constructor.
      /// </summary>
      private enum ProfileImages
      {
         Profile = 0,
         Folder
      }
      
      private CatalogManager mCatalogManager;
      private Vmomi.Profile.Host.ProfileManager mProfileManager;
      private Vmomi.Profile.Host.HostProfile mHostProfile;
      /// <summary>
      /// Config as fetched; never edited, only compared against.
      /// </summary>
      private Vmomi.Profile.Host.HostProfile.ConfigInfo mOriginalConfig;
      /// <summary>
      /// Working copy that the tree's tags point into and that OK edits.
      /// </summary>
      private Vmomi.Profile.Host.HostProfile.ConfigInfo mConfig;
      private Vmomi.Profile.Host.HostProfile.ConfigSpec mConfigSpec;
      /// <summary>
      /// Keyed as in InitializeProfileMetadataMap: the profile type name for generic types,
      /// otherwise the key type's full name.
      /// </summary>
      private Dictionary<string, Vmomi.Profile.ProfileMetadata> mProfileMetadataMap;
   }
}
