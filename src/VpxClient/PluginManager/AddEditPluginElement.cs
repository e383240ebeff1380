/*
 * Collects the settings of one plugin menu or tab and hands them back through Desc as a new
 * PluginElementDescription when the user saves. A static constructor fills two shared lists of
 * extension points from the string fields of TypeStrings.Inventory and TypeStrings.MainMenus. Load
 * fills the Parent combo from those lists, plus caller-supplied parent menus for menus, enables
 * controls by element type and child state, and then prefills from an existing description when
 * editing. Changing the parent toggles the icon box, the child flag and the custom-attribute
 * group. Save validates titles and URL, copies the control values into a fresh description, sets
 * DialogResult to OK and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using EvteTo.VIClient.Plugins;
using EvteTo.CustomControls;
using View = System.Windows.Forms.View;
using ColumnStyle = EvteTo.CustomControls.ColumnStyle;

namespace VpxClient.PluginManager {

    /// <summary>
    /// Dialog that builds a PluginElementDescription for one menu or tab. It starts empty, or
    /// prefilled when editing.
    /// </summary>
    public class AddEditPluginElement : Form {
        /// <summary>
        /// Member name used as both DisplayMember and ValueMember of the Parent combo, so each
        /// ComboItemInfo is shown and valued by its Text.
        /// </summary>
        private const string DISPLAY_MEMBER = "Text";
        /// <summary>
        /// Static and shared by every instance. Holds the inventory points only and is written only
        /// by PopulateExtensionPoints.
        /// </summary>
        private static List<string> mViewExtentionPoints;
        /// <summary>
        /// Inventory points plus main-menu points. Besides filling the combo, membership in this
        /// list decides whether a menu's parent is a built-in point or another menu.
        /// </summary>
        private static List<string> mMenuExtentionPoints;

        /// <summary>
        /// Set by the parent-change handler and read once in Load, where it disables the
        /// custom-attribute group for child menus.
        /// </summary>
        private bool mIsChild = false;
        /// <summary>
        /// Fixed at construction; it chooses the parent source, which controls are enabled, and
        /// which fields are saved.
        /// </summary>
        private PluginElementType mType;
        /// <summary>
        /// In edit mode this is the description passed in, read only by InitializeForEdit; Save
        /// replaces it with a new object. Null in add mode until a save succeeds.
        /// </summary>
        private PluginElementDescription mDesc;
        /// <summary>
        /// Items here carry a non-null Item and are appended after the built-in extension points,
        /// which carry null.
        /// </summary>
        private List<ComboItemInfo> mListOfParentMenus;
        /// <summary>
        /// When true for a menu, the display combo and URL box are disabled and ValidateInput no
        /// longer requires a URL.
        /// </summary>
        private bool mHasChildren;

        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components;
        private GroupBox mGroupBoxCustomAttribute;
        private TextBox mTextCustomAttributeValue;
        private Label mLabelCustomAttributeValue;
        private TextBox mTextCustomAttribute;
        private Label mLabelCustomAttributeName;
        private Label mLabelDisplay;
        private Label mLabelParent;
        private Label mLabelUrl;
        private Label mLabelTreestyle;
        private TextBox mTextUrl;
        private ComboBox mComboTreestyle;
        private ComboBox mComboDisplay;
        private ComboBox mComboParent;
        private Button mButtonCancel;
        private Button mButtonSave;
        private Label mLabelIcon;
        private TextBox mTextIcon;
        private GroupBox groupBox1;
        private TextBox mTextLocale;
        private Label mLabelLocale;
        private TextBox mTextTitle;
        private Label mLabelTitle;
        private Button mButtonRemove;
        private ListViewEx mListViewTitles;
        private Button mButtonAdd;
        private ColumnHeaderEx mColumnTitle;
        private ColumnHeaderEx mColumnLocale;
        private Label mLabelPrivilegeId;
        private TextBox mTextPrivilege;

        /// <summary>
        /// Must be set before Load when editing menus, because Load enumerates this list.
        /// </summary>
        public List<ComboItemInfo> ListOfParentMenus { set { mListOfParentMenus = value; } }
        /// <summary>
        /// Read at Load, so it must be set before the dialog is shown.
        /// </summary>
        public bool HasChildMenus { set { mHasChildren = value; } }

        /// <summary>
        /// Null after a cancelled add, the original object after a cancelled edit, and a new
        /// description after a successful save.
        /// </summary>
        public PluginElementDescription Desc { get { return mDesc; } }

        /// <summary>
        /// Fills the shared extension-point lists once, before any instance loads.
        /// </summary>
        static AddEditPluginElement() 
        {
            // PopulateExtensionPoints is also public, so a later call rebuilds both lists and
            // swaps them for every instance.
            AddEditPluginElement.PopulateExtensionPoints();
        }

        /// <summary>
        /// Add mode: mDesc stays null, so Load skips the prefill step.
        /// </summary>
        public AddEditPluginElement(PluginElementType type) 
        {
            mType = type;
            DialogsDisplayParams.SetDialogDisplayParams(this);
            InitializeComponent();
        }

        /// <summary>
        /// Edit mode: the type comes from the description, which is dereferenced here, so a null
        /// argument throws NullReferenceException.
        /// </summary>
        public AddEditPluginElement(PluginElementDescription desc) {
            mType = desc.Type;
            mDesc = desc;

            DialogsDisplayParams.SetDialogDisplayParams(this);
            InitializeComponent();
        }

        /// <summary>
        /// Sets the to default menu or tab after reading them from config file.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The event.</param>
        private void AddEditPluginElement_Load(object sender, EventArgs e) {
            bool isMenu = (mType == PluginElementType.Menu);
            // Display mode and URL apply only to menus without children. Tree style applies only
            // to tabs.
            mComboDisplay.Enabled = isMenu && !mHasChildren;
            // Equivalent to !isMenu || !mHasChildren: tabs always get the URL box, menus only when
            // they have no children.
            mTextUrl.Enabled = !isMenu || (isMenu && !mHasChildren);
            mComboTreestyle.Enabled = !isMenu;

            if (mType == PluginElementType.Menu) {
                // Built-in points are added first, so index 0 is always a built-in point unless
                // every point was filtered out.
                foreach (string menuName in mMenuExtentionPoints) {
                    // Global is never offered as a menu parent.
                    if (menuName != TypeStrings.Inventory.Global) {
                        ComboItemInfo item = new ComboItemInfo(menuName, null);
                        mComboParent.Items.Add(item);
                    }
                }

                // A null list throws here for menus; tabs never read it.
                foreach(ComboItemInfo info in mListOfParentMenus) {
                    mComboParent.Items.Add(info);
                }
            } else {
                // Tabs get every inventory point, Global included, because no filter is applied
                // here.
                foreach (string isViewExtentionPoint in mViewExtentionPoints) {
                    ComboItemInfo item = new ComboItemInfo(isViewExtentionPoint, null);
                    mComboParent.Items.Add(item);
                }
            }

            // Setting the index raises SelectedIndexChanged, which sets mIsChild, the icon box and
            // the custom-attribute group. It throws if no parents were added.
            mComboParent.SelectedIndex = 0;
            mComboParent.DisplayMember = DISPLAY_MEMBER;
            mComboParent.ValueMember = DISPLAY_MEMBER;

            // For menus the tree-style combo stays empty, which is safe because Save reads it only
            // for tabs.
            if (mComboTreestyle.Enabled) {
                mComboTreestyle.Items.Add(VpxClientCommon.TreeStyles.Unspecified);
                mComboTreestyle.Items.Add(VpxClientCommon.TreeStyles.Physical);
                mComboTreestyle.Items.Add(VpxClientCommon.TreeStyles.Virtual);
                mComboTreestyle.Items.Add(VpxClientCommon.TreeStyles.Datastores);
                mComboTreestyle.Items.Add(VpxClientCommon.TreeStyles.Networks);
                mComboTreestyle.SelectedIndex = 0;
            }

            if (mComboDisplay.Enabled) {
                // Index 0 is the first of the three display choices loaded from resources in
                // InitializeComponent.
                mComboDisplay.SelectedIndex = 0;
            }

            // This runs after the handler raised by setting SelectedIndex, so it replaces the
            // group state that the handler chose.
            mGroupBoxCustomAttribute.Enabled = !mIsChild;


            // Prefill runs last so stored values override the defaults chosen above.
            if (mDesc != null) {
                //Edit Plugin Element UI
                //Prefill existing data for editing

                InitializeForEdit();
            }
            return;
        }

        /// <summary>
        /// Initializes for edit.
        /// </summary>
        private void InitializeForEdit() {

            #region Set up Parent

            //need to go throught the list of items first and check if they 
            //are of type comboitem  < extension points
            if (mDesc.ParentItem != null) {                
                // Child-menu parents are found by their Item object rather than by their text.
                foreach (ComboItemInfo type in mComboParent.Items) {
                    // Compares references, so the parent matches only if ParentItem is the same
                    // instance passed in through ListOfParentMenus. If several items match, the
                    // last one is selected.
                    if ((object)type.Item == (object)mDesc.ParentItem) {
                        mComboParent.SelectedItem = type;
                    }
                }
            } else {
                // Built-in parents are matched by text; if Parent matches nothing, the default at
                // index 0 stays selected.
                foreach (ComboItemInfo isViewEP in mComboParent.Items) {
                    if (isViewEP.Text == mDesc.Parent) {
                        mComboParent.SelectedItem = isViewEP;
                    }
                }
            }
            #endregion

            #region Set up TreeStyle
            // A null tree style leaves the combo on Unspecified, the value that Save turns back
            // into null.
            if (mDesc.TreeStyle != null) {
                // Parsing ignores case and throws ArgumentException for a name that is not a
                // TreeStyles member. The boxed enum matches the values added in Load.
                mComboTreestyle.SelectedItem = Enum.Parse(typeof(VpxClientCommon.TreeStyles), mDesc.TreeStyle, true);
            }
            #endregion


            #region Set up Title
            // Each entry becomes a row with the title as item text and the locale as sub-item, the
            // same layout mButtonAdd_Click builds. A null TitleDictionary throws here.
            foreach (string locale in mDesc.TitleDictionary.Keys) {
                ListViewItem item = mListViewTitles.AddItem(mDesc.TitleDictionary[locale], 0);
                mListViewTitles.AddSubItem(item, locale, 0);
                mListViewTitles.Items.Add(item);
            }
            // Titles are restored into the list, so the entry box starts empty.
            mTextLocale.Text = string.Empty;
            #endregion

            #region Set up Url and Display
            // Display is restored only together with a URL, matching Save, which keeps Display
            // only when a URL exists.
            if (mDesc.Url != null) {
                mTextUrl.Text = mDesc.Url;
                if (mDesc.Display != null) {
                    // Matched by string against the display choices loaded from resources.
                    mComboDisplay.SelectedItem = mDesc.Display;
                }
            }
            #endregion

            #region Set up Icon
            if (mDesc.Icon != null) {
                // The icon text is restored even when the icon box is disabled, but Save drops it
                // unless the parent is Global.
                mTextIcon.Text = mDesc.Icon;
            }
            #endregion

            #region Set up Custom Attribute
            // Selecting a parent above raises the change handler again when the index moves, which
            // resets the group's Enabled state from that parent and overrides the value set in
            // Load.
            if (mDesc.CustomAttribute != null) {
                mTextCustomAttribute.Text = mDesc.CustomAttribute.Name;
                mTextCustomAttributeValue.Text = mDesc.CustomAttribute.Value;
            }
            #endregion

            #region Set up Privilege
            if (mDesc.PrivilegeId != null) {
                mTextPrivilege.Text = mDesc.PrivilegeId;
            }
            #endregion

        }

        /// <summary>
        /// Parents the changed.
        /// Icon textbox is enabled only in case of a top-level context menus (parent is "Global").
        /// </summary>
        private void mComboParent_SelectedIndexChanged(object sender, EventArgs e) {
            ComboItemInfo selectedParent = (ComboItemInfo)mComboParent.SelectedItem;
            // Only the Global parent enables the icon box; every other parent disables it.
            mTextIcon.Enabled = (selectedParent.Text == TypeStrings.Inventory.Global);

            // check if a menu is a child of another menu
            if (mType == PluginElementType.Menu && !mMenuExtentionPoints.Contains(selectedParent.Text)) {
                // For example, a parent that came from ListOfParentMenus with text not among the
                // extension points makes the menu a child. A caller menu whose text equals a
                // built-in point counts as not a child.
                mIsChild = true;
            } else {
                mIsChild = false;
            }

            // Custom attributes apply only under the VirtualMachine and HostSystem parents.
            if (selectedParent.Text == TypeStrings.Inventory.VirtualMachine ||
                selectedParent.Text == TypeStrings.Inventory.HostSystem) {
                mGroupBoxCustomAttribute.Enabled = true;
            } else {
                mGroupBoxCustomAttribute.Enabled = false;
            }
        }

        // populates the lists of all extentions points (views or menues).
        // all strings in the lists are displayed in the Parent combo box.
        public static void PopulateExtensionPoints() {
            // Both lists are built locally and published only at the end.
            List<string> menExtentionPoints = new List<string>();
            List<string> isViewEntentionPoints = new List<string>();

            // GetFields does not promise any order, so the parent chosen by default at index 0
            // follows whatever order it returns. Values are read with a null target, so only
            // static or const string fields work here.
            FieldInfo[] fields = typeof(TypeStrings.Inventory).GetFields();
            foreach (FieldInfo field in fields) {
                if (field.FieldType == typeof(string)) {
                    // Each string field's value, not its name, becomes an extension point.
                    string extentionPoint = (string)field.GetValue(null);
                    menExtentionPoints.Add(extentionPoint);
                    isViewEntentionPoints.Add(extentionPoint);
                }
            }

            // Main-menu points are offered only to menus. Tabs get the inventory points alone.
            fields = typeof(TypeStrings.MainMenus).GetFields();
            foreach (FieldInfo field in fields) {
                if (field.FieldType == typeof(string)) {
                    string extentionPoint = (string)field.GetValue(null);
                    menExtentionPoints.Add(extentionPoint);                    
                }
            }
            // Assigned after both lists are fully built, so readers never see a partly filled
            // list.
            mMenuExtentionPoints = menExtentionPoints;
            mViewExtentionPoints = isViewEntentionPoints;
           
        }

        /// <summary>
        /// Add to the list the locale the user input
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event.</param>
        private void mButtonAdd_Click(object sender, EventArgs e) {
            if (ValidateTitle()) {
                // Stores the trimmed title and locale. No duplicate check is made here; rows with
                // the same locale collapse to the last one on save.
                ListViewItem item = mListViewTitles.AddItem(mTextTitle.Text.Trim(), 0);
                mListViewTitles.AddSubItem(item, mTextLocale.Text.Trim(), 0);
                mListViewTitles.Items.Add(item);
                // Both boxes are cleared only after a successful add, so a failed validation keeps
                // the user's input.
                mTextTitle.Text = string.Empty;
                mTextLocale.Text = string.Empty;
            }
        }

        /// <summary>
        /// Validates the title.
        /// Locale must not be empty.</summary>
        private bool ValidateTitle() {
            // The title is checked first, so if both are empty the error and focus go to the
            // title.
            if (mTextTitle.Text.Trim() == string.Empty) {
                Dialogs.ShowError(Resource.GetString("ScriptPlugin.AddEditPluginElement.EmptyTitleError"));
                mTextTitle.Focus();
                return false;
            }
            if (mTextLocale.Text.Trim() == string.Empty) {
                Dialogs.ShowError(Resource.GetString("ScriptPlugin.AddEditPluginElement.EmptyLocaleError"));
                mTextLocale.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes the selected titles (locale, title combination)
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event.</param>
        private void mButtonRemove_Click(object sender, EventArgs e) {
            // Walks backwards because each removal shrinks SelectedItems. A forward loop would
            // skip entries.
            for (int ctr = mListViewTitles.SelectedItems.Count - 1; ctr >= 0; --ctr) {
                ListViewItem toDelete = mListViewTitles.SelectedItems[ctr];
                mListViewTitles.RemoveItem(toDelete, false);
            }
        }

        /// <summary>
        /// Saves this / or dispose depency on the value entered by the user
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event.</param>
        private void mButtonSave_Click(object sender, EventArgs e) {
            // On failure the form stays open and mDesc is unchanged.
            if (ValidateInput()) 
            {
                // Saving always builds a new description, even when editing. The caller reads the
                // result from Desc.
                mDesc = new PluginElementDescription();
                mDesc.Type = mType;

                #region Set up parent

                // The cast assumes a selected item, which Load guarantees by selecting index 0.
                ComboItemInfo info = (ComboItemInfo)mComboParent.SelectedItem;

                // Tabs, and menus placed on a built-in extension point, keep the parent's text.
                // Child menus keep the parent object instead.
                if ((mType == PluginElementType.View) ||
                    (mType == PluginElementType.Menu &&
                     mMenuExtentionPoints.Contains(info.Text))) {
                    mDesc.Parent = info.Text;
                } else {
                    mDesc.ParentItem = info.Item;
                }
                #endregion


                #region Set up tree style

                // Menus leave TreeStyle unset.
                if (mType == PluginElementType.View) {
                    // Compared by string form because the combo holds boxed TreeStyles values.
                    if (mComboTreestyle.SelectedItem.ToString() ==
                        VpxClientCommon.TreeStyles.Unspecified.ToString()) {
                        // Default is stored as null. When editing, a null tree style is left
                        // alone, so the combo stays on Default at index 0.
                        mDesc.TreeStyle = null;
                    } else {
                        mDesc.TreeStyle =
                            mComboTreestyle.SelectedItem.ToString();
                    }
                }

                #endregion


                #region Set up title

                // Rebuilt from the list rows, so edits and removals in the list view are what get
                // saved.
                Dictionary<string, string> localeTitleDictionary =
                    new Dictionary<string, string>();
                foreach (ListViewItem item in mListViewTitles.Items) {
                    // Sub-item 1 is the locale column and the item text is the title, as added in
                    // mButtonAdd_Click.
                    string locale = item.SubItems[1].Text.Trim();
                    string title = item.Text.Trim();
                    // Two rows with the same trimmed locale keep the title of the last row.
                    localeTitleDictionary[locale] = title;
                    // The session locale is lowercased, but the entered locale is not. For
                    // example, session "en_US" becomes "en_us" and matches locale "en", but never
                    // "EN". If several rows match, the last one sets Title and Locale.
                    if (VpxClient.Common.Globals.Vmomi.CurrentSession.Locale.ToLower()
                            .StartsWith(locale)) {
                        // If no row matches the session locale, Title and Locale stay unset.
                        mDesc.Title = title;
                        mDesc.Locale = locale;
                    }
                }
                // Holds every row's title, including rows that did not match the session locale.
                mDesc.TitleDictionary = localeTitleDictionary;
                #endregion


                #region Process URL

                // A blank URL leaves Url null, which also drops Display below. Only menus with
                // children can reach here without a URL.
                if (mTextUrl.Text.Trim() != string.Empty) {
                    mTextUrl.Text = mTextUrl.Text.Trim();
                    mDesc.Url = mTextUrl.Text;
                }

                #endregion


                #region Set up display option

                // Display is kept only for menus that have a URL.
                if (mDesc.Url != null) {
                    if (mType == PluginElementType.Menu) {
                        mDesc.Display = mComboDisplay.SelectedItem
                                            .ToString();
                    }
                }
                #endregion


                #region Set up Icon Path

                // An icon is kept only when the icon box is enabled, which requires the Global
                // parent.
                if (mTextIcon.Enabled &&
                    mTextIcon.Text.Trim() != string.Empty) {
                    // Stored trimmed; blank text is ignored.
                    mDesc.Icon = mTextIcon.Text.Trim();
                }
                #endregion


                #region Set up Custom Attribute

                // The attribute is kept only if the group is enabled and both name and value are
                // non-empty.
                if (mGroupBoxCustomAttribute.Enabled &&
                    mTextCustomAttribute.Text.Trim() != string.Empty &&
                    mTextCustomAttributeValue.Text.Trim() != string.Empty) {
                    // A new attribute object is created only when both parts are present, so
                    // CustomAttribute stays null otherwise.
                    mDesc.CustomAttribute = new
                        CustomAttributeInfoImpl();
                    mDesc.CustomAttribute.Name =
                        mTextCustomAttribute.Text.Trim();
                    mDesc.CustomAttribute.Value =
                        mTextCustomAttributeValue.Text.Trim();
                }
                #endregion


                #region Set up Privilege

                // Blank text leaves PrivilegeId null.
                if (mTextPrivilege.Text.Trim() != string.Empty) {
                    mDesc.PrivilegeId = mTextPrivilege.Text.Trim();
                }
                #endregion


                // The caller sees OK only from here; the Cancel button closes with Cancel and
                // leaves mDesc untouched.
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            return;
        }

        /// <summary>
        /// Validates the input.
        /// </summary>
        private bool ValidateInput() {
            // At least one title row is required for any element type.
            if (mListViewTitles.Items.Count == 0) {
                Dialogs.ShowError(Resource.GetString("ScriptPlugin.AddEditPluginElement.NoTitle"));
                mListViewTitles.Focus();
                return false;
            }

            // A URL is required for tabs and for menus without children. Menus with children may
            // leave it empty.
            if (mType == PluginElementType.View ||
               (mType == PluginElementType.Menu && !mHasChildren)) {
                if (mTextUrl.Text.Trim() == string.Empty) {
                    Dialogs.ShowError(Resource.GetString("ScriptPlugin.AddEditPluginElement.EmptyUrlError"));
                    mTextUrl.Focus();
                    return false;
                }
                // Format checks run only after the non-empty check, so an empty URL reports the
                // empty-URL error, not the invalid one.
                try {
                    // The Uri constructor accepts only absolute URIs, so relative text is rejected
                    // here.
                    new System.Uri(mTextUrl.Text.Trim());
                } catch {
                    // Any exception from the constructor is reported as an invalid URL.
                    Dialogs.ShowError(Resource.GetString("ScriptPlugin.AddEditPluginElement.InvalidUrl"));
                    mTextUrl.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Always called so the base form releases its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out all controls, applies localized resources, loads the three display
        /// choices and wires the Load, parent-change, add, remove and save handlers. Save is the
        /// AcceptButton, so Enter runs validation, and Cancel is the CancelButton, so Escape
        /// cancels. Both constructors call it before Load can run.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddEditPluginElement));
            mGroupBoxCustomAttribute = new GroupBox();
            mTextCustomAttributeValue = new TextBox();
            mLabelCustomAttributeValue = new Label();
            mTextCustomAttribute = new TextBox();
            mLabelCustomAttributeName = new Label();
            mLabelDisplay = new Label();
            mLabelParent = new Label();
            mLabelUrl = new Label();
            mLabelTreestyle = new Label();
            mTextUrl = new TextBox();
            mComboTreestyle = new ComboBox();
            mComboDisplay = new ComboBox();
            mComboParent = new ComboBox();
            mButtonCancel = new Button();
            mButtonSave = new Button();
            mLabelIcon = new Label();
            mTextIcon = new TextBox();
            groupBox1 = new GroupBox();
            mButtonAdd = new Button();
            mButtonRemove = new Button();
            mListViewTitles = new ListViewEx();
            mColumnTitle = new ColumnHeaderEx();
            mColumnLocale = new ColumnHeaderEx();
            mTextLocale = new TextBox();
            mLabelLocale = new Label();
            mTextTitle = new TextBox();
            mLabelTitle = new Label();
            mLabelPrivilegeId = new Label();
            mTextPrivilege = new TextBox();
            mGroupBoxCustomAttribute.SuspendLayout();
            groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mGroupBoxCustomAttribute
            // 
            mGroupBoxCustomAttribute.Controls.Add(mTextCustomAttributeValue);
            mGroupBoxCustomAttribute.Controls.Add(mLabelCustomAttributeValue);
            mGroupBoxCustomAttribute.Controls.Add(mTextCustomAttribute);
            mGroupBoxCustomAttribute.Controls.Add(mLabelCustomAttributeName);
            resources.ApplyResources(mGroupBoxCustomAttribute, "mGroupBoxCustomAttribute");
            mGroupBoxCustomAttribute.Name = "mGroupBoxCustomAttribute";
            mGroupBoxCustomAttribute.TabStop = false;
            // 
            // mTextCustomAttributeValue
            // 
            resources.ApplyResources(mTextCustomAttributeValue, "mTextCustomAttributeValue");
            mTextCustomAttributeValue.Name = "mTextCustomAttributeValue";
            // 
            // mLabelCustomAttributeValue
            // 
            resources.ApplyResources(mLabelCustomAttributeValue, "mLabelCustomAttributeValue");
            mLabelCustomAttributeValue.Name = "mLabelCustomAttributeValue";
            // 
            // mTextCustomAttribute
            // 
            resources.ApplyResources(mTextCustomAttribute, "mTextCustomAttribute");
            mTextCustomAttribute.Name = "mTextCustomAttribute";
            // 
            // mLabelCustomAttributeName
            // 
            resources.ApplyResources(mLabelCustomAttributeName, "mLabelCustomAttributeName");
            mLabelCustomAttributeName.Name = "mLabelCustomAttributeName";
            // 
            // mLabelDisplay
            // 
            resources.ApplyResources(mLabelDisplay, "mLabelDisplay");
            mLabelDisplay.Name = "mLabelDisplay";
            // 
            // mLabelParent
            // 
            resources.ApplyResources(mLabelParent, "mLabelParent");
            mLabelParent.Name = "mLabelParent";
            // 
            // mLabelUrl
            // 
            resources.ApplyResources(mLabelUrl, "mLabelUrl");
            mLabelUrl.Name = "mLabelUrl";
            // 
            // mLabelTreestyle
            // 
            resources.ApplyResources(mLabelTreestyle, "mLabelTreestyle");
            mLabelTreestyle.Name = "mLabelTreestyle";
            // 
            // mTextUrl
            // 
            resources.ApplyResources(mTextUrl, "mTextUrl");
            mTextUrl.Name = "mTextUrl";
            // 
            // mComboTreestyle
            // 
            mComboTreestyle.DropDownStyle = ComboBoxStyle.DropDownList;
            mComboTreestyle.FormattingEnabled = true;
            resources.ApplyResources(mComboTreestyle, "mComboTreestyle");
            mComboTreestyle.Name = "mComboTreestyle";
            // 
            // mComboDisplay
            // 
            mComboDisplay.DropDownStyle = ComboBoxStyle.DropDownList;
            mComboDisplay.FormattingEnabled = true;
            mComboDisplay.Items.AddRange(new object[] {
                resources.GetString("mComboDisplay.Items"),
                resources.GetString("mComboDisplay.Items1"),
                resources.GetString("mComboDisplay.Items2")});
            resources.ApplyResources(mComboDisplay, "mComboDisplay");
            mComboDisplay.Name = "mComboDisplay";
            // 
            // mComboParent
            // 
            mComboParent.DropDownStyle = ComboBoxStyle.DropDownList;
            mComboParent.FormattingEnabled = true;
            resources.ApplyResources(mComboParent, "mComboParent");
            mComboParent.Name = "mComboParent";
            mComboParent.SelectedIndexChanged += new EventHandler(mComboParent_SelectedIndexChanged);
            // 
            // mButtonCancel
            // 
            mButtonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(mButtonCancel, "mButtonCancel");
            mButtonCancel.Name = "mButtonCancel";
            mButtonCancel.UseVisualStyleBackColor = true;
            // 
            // mButtonSave
            // 
            resources.ApplyResources(mButtonSave, "mButtonSave");
            mButtonSave.Name = "mButtonSave";
            mButtonSave.UseVisualStyleBackColor = true;
            mButtonSave.Click += new EventHandler(mButtonSave_Click);
            // 
            // mLabelIcon
            // 
            resources.ApplyResources(mLabelIcon, "mLabelIcon");
            mLabelIcon.Name = "mLabelIcon";
            // 
            // mTextIcon
            // 
            resources.ApplyResources(mTextIcon, "mTextIcon");
            mTextIcon.Name = "mTextIcon";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(mButtonAdd);
            groupBox1.Controls.Add(mButtonRemove);
            groupBox1.Controls.Add(mListViewTitles);
            groupBox1.Controls.Add(mTextLocale);
            groupBox1.Controls.Add(mLabelLocale);
            groupBox1.Controls.Add(mTextTitle);
            groupBox1.Controls.Add(mLabelTitle);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // mButtonAdd
            // 
            resources.ApplyResources(mButtonAdd, "mButtonAdd");
            mButtonAdd.Name = "mButtonAdd";
            mButtonAdd.UseVisualStyleBackColor = true;
            mButtonAdd.Click += new EventHandler(mButtonAdd_Click);
            // 
            // mButtonRemove
            // 
            resources.ApplyResources(mButtonRemove, "mButtonRemove");
            mButtonRemove.Name = "mButtonRemove";
            mButtonRemove.UseVisualStyleBackColor = true;
            mButtonRemove.Click += new EventHandler(mButtonRemove_Click);
            // 
            // mListViewTitles
            // 
            mListViewTitles.AntiAliasedText = false;
            mListViewTitles.ApplyMultiSelectionChanges = false;
            mListViewTitles.AutoResizeVertical = false;
            mListViewTitles.AutoSizeLastCol = false;
            mListViewTitles.CacheFilteredItems = false;
            mListViewTitles.CategoryFont = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            mListViewTitles.CenterDraw = true;
            mListViewTitles.ChangeSelectionOnRightClick = true;
            mListViewTitles.Columns.AddRange(new ColumnHeader[] {
                mColumnTitle,
                mColumnLocale});
            mListViewTitles.ColumnsEx.Add(mColumnTitle);
            mListViewTitles.ColumnsEx.Add(mColumnLocale);
            mListViewTitles.DefaultFilterColumns = null;
            mListViewTitles.DefaultImageColumn = 0;
            mListViewTitles.DefaultImageColumnIndex = -1;
            mListViewTitles.DefaultInlineEditColumnIndex = -1;
            mListViewTitles.DefaultShowFiltering = false;
            mListViewTitles.DesignProp = true;
            mListViewTitles.DisplayMessage = "";
            mListViewTitles.DoubleBuffer = true;
            mListViewTitles.DrawGrid = false;
            mListViewTitles.EnableContextMenu = true;
            mListViewTitles.EnableDelete = false;
            mListViewTitles.EnableDrag = true;
            mListViewTitles.EnableRename = true;
            mListViewTitles.EnableSetRedraw = true;
            mListViewTitles.EnableShowInView = false;
            mListViewTitles.EnableShowInViewColor = false;
            mListViewTitles.EnableSubitemSelection = false;
            mListViewTitles.EndDrag = false;
            mListViewTitles.EndTrack = false;
            mListViewTitles.EscapeEdit = false;
            mListViewTitles.FullRowSelect = true;
            mListViewTitles.HasEmbeddedControls = false;
            mListViewTitles.HeaderColumnsWidthProp = "";
            mListViewTitles.HeaderControlHeight = 17;
            mListViewTitles.HeaderDrawStyle = HeaderDrawStyle.Default;
            mListViewTitles.InitialExpandState = true;
            mListViewTitles.InsertItems = false;
            mListViewTitles.IntegralHeight = false;
            mListViewTitles.ItemHeight = 17;
            mListViewTitles.Loading = false;
            resources.ApplyResources(mListViewTitles, "mListViewTitles");
            mListViewTitles.MaxLengthInlineEditing = 80;
            mListViewTitles.Name = "mListViewTitles";
            mListViewTitles.RemovingItems = false;
            mListViewTitles.SavePropWhenDestroyed = false;
            mListViewTitles.SavePropWhenModified = true;
            mListViewTitles.ShowLines = false;
            mListViewTitles.SortedColumnProp = "";
            mListViewTitles.SubitemSelectionIndex = -1;
            mListViewTitles.UseCompatibleStateImageBehavior = false;
            mListViewTitles.UseHeaderFont = true;
            mListViewTitles.UseInitialExpandState = true;
            mListViewTitles.View = View.Details;
            // 
            // mColumnTitle
            // 
            mColumnTitle.AllowDuplicateText = true;
            mColumnTitle.AntiAliasedText = false;
            mColumnTitle.CanCollapseExpand = false;
            mColumnTitle.CanDrag = true;
            mColumnTitle.CanEdit = true;
            mColumnTitle.CanResize = true;
            mColumnTitle.CanSort = true;
            mColumnTitle.CheckBoxImage = null;
            mColumnTitle.CheckBoxImageCount = 5;
            mColumnTitle.CheckBoxState = CheckBoxState.Unchecked;
            mColumnTitle.CheckBoxTransparentColor = Color.Empty;
            mColumnTitle.CollapseExpandImage = null;
            mColumnTitle.CollapseExpandImageCount = 2;
            mColumnTitle.CollapseExpandTransparentColor = Color.Empty;
            mColumnTitle.ColumnImage = null;
            mColumnTitle.ColumnImageCount = 1;
            mColumnTitle.ColumnImageCountEx = 1;
            mColumnTitle.ColumnImageEx = null;
            mColumnTitle.ColumnStyle = ColumnStyle.Text;
            mColumnTitle.Custom = false;
            mColumnTitle.Disabled = false;
            mColumnTitle.HasCheckBox = false;
            mColumnTitle.HasMultiLineText = false;
            mColumnTitle.HasRadioButton = false;
            mColumnTitle.HdrColumnImageCount = 1;
            mColumnTitle.HdrImageIndex = 0;
            mColumnTitle.HeaderImage = null;
            mColumnTitle.Hidden = false;
            mColumnTitle.ImageOffset = 4;
            mColumnTitle.IntegralHeight = false;
            mColumnTitle.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            mColumnTitle.LinkColor = Color.Blue;
            mColumnTitle.LinkLabel = false;
            mColumnTitle.RadioButtonImage = null;
            mColumnTitle.RadioButtonImageCount = 4;
            mColumnTitle.RadioButtonTransparentColor = Color.Empty;
            mColumnTitle.SortOrder = SortOrder.None;
            resources.ApplyResources(mColumnTitle, "mColumnTitle");
            mColumnTitle.TextBoxType = TextBoxType.Normal;
            mColumnTitle.TransparentColor = Color.Empty;
            mColumnTitle.ValidateValue = false;
            mColumnTitle.WidthEx = 60;
            // 
            // mColumnLocale
            // 
            mColumnLocale.AllowDuplicateText = true;
            mColumnLocale.AntiAliasedText = false;
            mColumnLocale.CanCollapseExpand = false;
            mColumnLocale.CanDrag = true;
            mColumnLocale.CanEdit = true;
            mColumnLocale.CanResize = true;
            mColumnLocale.CanSort = true;
            mColumnLocale.CheckBoxImage = null;
            mColumnLocale.CheckBoxImageCount = 5;
            mColumnLocale.CheckBoxState = CheckBoxState.Unchecked;
            mColumnLocale.CheckBoxTransparentColor = Color.Empty;
            mColumnLocale.CollapseExpandImage = null;
            mColumnLocale.CollapseExpandImageCount = 2;
            mColumnLocale.CollapseExpandTransparentColor = Color.Empty;
            mColumnLocale.ColumnImage = null;
            mColumnLocale.ColumnImageCount = 1;
            mColumnLocale.ColumnImageCountEx = 1;
            mColumnLocale.ColumnImageEx = null;
            mColumnLocale.ColumnStyle = ColumnStyle.Text;
            mColumnLocale.Custom = false;
            mColumnLocale.Disabled = false;
            mColumnLocale.HasCheckBox = false;
            mColumnLocale.HasMultiLineText = false;
            mColumnLocale.HasRadioButton = false;
            mColumnLocale.HdrColumnImageCount = 1;
            mColumnLocale.HdrImageIndex = 0;
            mColumnLocale.HeaderImage = null;
            mColumnLocale.Hidden = false;
            mColumnLocale.ImageOffset = 4;
            mColumnLocale.IntegralHeight = false;
            mColumnLocale.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            mColumnLocale.LinkColor = Color.Blue;
            mColumnLocale.LinkLabel = false;
            mColumnLocale.RadioButtonImage = null;
            mColumnLocale.RadioButtonImageCount = 4;
            mColumnLocale.RadioButtonTransparentColor = Color.Empty;
            mColumnLocale.SortOrder = SortOrder.None;
            resources.ApplyResources(mColumnLocale, "mColumnLocale");
            mColumnLocale.TextBoxType = TextBoxType.Normal;
            mColumnLocale.TransparentColor = Color.Empty;
            mColumnLocale.ValidateValue = false;
            mColumnLocale.WidthEx = 60;
            // 
            // mTextLocale
            // 
            resources.ApplyResources(mTextLocale, "mTextLocale");
            mTextLocale.Name = "mTextLocale";
            // 
            // mLabelLocale
            // 
            resources.ApplyResources(mLabelLocale, "mLabelLocale");
            mLabelLocale.Name = "mLabelLocale";
            // 
            // mTextTitle
            // 
            resources.ApplyResources(mTextTitle, "mTextTitle");
            mTextTitle.Name = "mTextTitle";
            // 
            // mLabelTitle
            // 
            resources.ApplyResources(mLabelTitle, "mLabelTitle");
            mLabelTitle.Name = "mLabelTitle";
            // 
            // mLabelPrivilegeId
            // 
            resources.ApplyResources(mLabelPrivilegeId, "mLabelPrivilegeId");
            mLabelPrivilegeId.Name = "mLabelPrivilegeId";
            // 
            // mTextPrivilege
            // 
            resources.ApplyResources(mTextPrivilege, "mTextPrivilege");
            mTextPrivilege.Name = "mTextPrivilege";
            // 
            // AddEditPluginElement
            // 
            AcceptButton = mButtonSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            CancelButton = mButtonCancel;
            this.Controls.Add(mLabelPrivilegeId);
            this.Controls.Add(mTextPrivilege);
            this.Controls.Add(groupBox1);
            this.Controls.Add(mLabelIcon);
            this.Controls.Add(mTextIcon);
            this.Controls.Add(mButtonSave);
            this.Controls.Add(mButtonCancel);
            this.Controls.Add(mComboParent);
            this.Controls.Add(mComboDisplay);
            this.Controls.Add(mComboTreestyle);
            this.Controls.Add(mGroupBoxCustomAttribute);
            this.Controls.Add(mLabelDisplay);
            this.Controls.Add(mLabelParent);
            this.Controls.Add(mLabelUrl);
            this.Controls.Add(mLabelTreestyle);
            this.Controls.Add(mTextUrl);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "AddEditPluginElement";
            Load += new EventHandler(AddEditPluginElement_Load);
            mGroupBoxCustomAttribute.ResumeLayout(false);
            mGroupBoxCustomAttribute.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
