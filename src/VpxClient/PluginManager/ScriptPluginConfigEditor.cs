/*
 * Loads a script plugin configuration XML from a URL, shows its key, description, version and
 * menu/view elements, lets the user change those elements, and saves a rebuilt document to a file.
 * The Load handler calls Initialize, which downloads and parses the XML, hands it to the element
 * list and fills the text boxes. The add, edit and remove buttons change only the list, through
 * AddEditPluginElement dialogs. On save, ValidateUserInput runs first, then the save handler
 * builds mNewConfigXmlDoc from the text boxes and walks the list through the recursive
 * WriteItemToXml. The two share mWriteFailed, which stops the walk at the first bad element.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.IO;
using System.Net;
using EvteTo.CustomControls;
using VpxClientCommon.Util;
using VpxClientCommon;
using VpxClient.Common;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;

namespace VpxClient.PluginManager {
   [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "InitializeComponent method")]
   public partial class ScriptPluginConfigEditor : Form {
      /// <summary>
      /// mUrl is the source address and mConfigXml is the raw downloaded text.
      /// </summary>
      private string mUrl, mConfigXml;
      /// <summary>
      /// mConfigXmlDoc is the parsed source given to the list; mNewConfigXmlDoc is replaced on
      /// every save.
      /// </summary>
      private XmlDocument mConfigXmlDoc, mNewConfigXmlDoc;
      /// <summary>
      /// Set by WriteItemToXml on the first invalid element and checked after each call so the
      /// whole save stops; reset before each save.
      /// </summary>
      private bool mWriteFailed;

      /// <summary>
      /// Initialize reads the URL only during Load, so setting this after the form has loaded
      /// changes nothing on screen.
      /// </summary>
      public string Url {
         get {
            return this.mUrl;
         }
         set {
            this.mUrl = value;
         }
      }

      public ScriptPluginConfigEditor() {
         DialogsDisplayParams.SetDialogDisplayParams(this);
         InitializeComponent();
      }

      public ScriptPluginConfigEditor(string url) {
         
         this.mUrl = url;
         DialogsDisplayParams.SetDialogDisplayParams(this);
         InitializeComponent();
      }

      /// <summary>
      /// A null URL leaves the form empty. Any failure while downloading, parsing or checking is
      /// shown in a dialog, and the form stays open with whatever was filled before the failure.
      /// </summary>
      private void ScriptPluginConfigEditor_Load(object sender, EventArgs e) {
         try {
            if (this.mUrl != null) {
               Initialize();
            }
         }
         catch (Exception ex) {
            Dialogs.ShowException(ex);
         }
      }      
      
      /// <summary>
      /// The bytes are decoded as UTF-8 unless a byte order mark says otherwise. XmlResolver is
      /// null, so no external DTD or entity is fetched. The list is filled before the key,
      /// description and version checks, so a document that fails them still has its elements
      /// listed.
      /// </summary>
      private void Initialize() { 
         
         //use web client instead of WebRequest to download the page to preserver the encoding
         this.mConfigXml = new StreamReader(new MemoryStream(new WebClient().DownloadData(this.mUrl)), Encoding.UTF8, true).ReadToEnd();
         this.mConfigXmlDoc = new XmlDocument();
         this.mConfigXmlDoc.XmlResolver = null;
         this.mConfigXmlDoc.LoadXml(this.mConfigXml);

         //fill list extensions and menu combo
         mListPluginElements.ConfigXmlDoc = this.mConfigXmlDoc;
         ((ScriptPluginExtensionsList)mListPluginElements).AddItems();

         //fill browser with current xml document
         this.mBrowserXmlReadOnly.Url = new Uri(this.mUrl);

         //fill key:
         XmlNodeList keyNodeList = mConfigXmlDoc.GetElementsByTagName("key");
         // GetElementsByTagName searches the whole document, so a missing key element or a second
         // one anywhere throws.
         if (keyNodeList.Count != 1) {
            throw new XmlException(Resource.GetString("ScriptPlugin.Error"));
         }
         mTextKey.Text = keyNodeList[0].InnerText;

         //fill description
         XmlNodeList descriptionNode = mConfigXmlDoc.GetElementsByTagName("description");
         if (descriptionNode.Count != 1) {
            throw new XmlException(Resource.GetString("ScriptPlugin.Error"));
         }
         mTextDescription.Text = descriptionNode[0].InnerText;

         //fill version
         XmlNode versionNode = mConfigXmlDoc.DocumentElement.Attributes.GetNamedItem("version");
         if (versionNode == null) {
            throw new XmlException(Resource.GetString("ScriptPlugin.Error"));
         }
         mTextVersion.Text = versionNode.InnerText;
      }

      /// <summary>
      /// Existing menus are offered as possible parents. The new menu is added to Menus afterwards,
      /// so later menus can choose it as a parent.
      /// </summary>
      private void mButtonAddMenu_Click(object sender, EventArgs e) {
         AddEditPluginElement addEditPluginElement = new AddEditPluginElement(PluginElementType.Menu);
         addEditPluginElement.ListOfParentMenus = mListPluginElements.Menus;

         if (addEditPluginElement.ShowDialog() == DialogResult.OK) {
            PluginElementDescription desc = addEditPluginElement.Desc;
            ListViewItem item = mListPluginElements.CreateItem(desc);
            if (desc.ParentItem != null) {
               ListViewItem parentMenuItem = desc.ParentItem;
               mListPluginElements.AddChildItem(item, parentMenuItem, -1);
            } else {
               mListPluginElements.Items.Add(item);
            }
            mListPluginElements.Menus.Add(new ComboItemInfo(desc.Title, item));
         }       
      }     

      /// <summary>
      /// Views get no parent list and are always added at the top level; they are not added to
      /// Menus.
      /// </summary>
      private void mButtonAddView_Click(object sender, EventArgs e) {
         AddEditPluginElement addEditPluginElement = new AddEditPluginElement(PluginElementType.View);

         if (addEditPluginElement.ShowDialog() == DialogResult.OK) {           
            ListViewItem item = mListPluginElements.CreateItem(addEditPluginElement.Desc);
            mListPluginElements.Items.Add(item);
         }
      }

      /// <summary>
      /// Editing works on exactly one selected item. For a menu, HasChildMenus tells the dialog
      /// whether the menu already has children, based on ChildItemCount.
      /// </summary>
      private void mButtonEdit_Click(object sender, EventArgs e) {
         if (((ListView)mListPluginElements).SelectedItems.Count != 1) {
            Dialogs.ShowError(Resource.GetString("PluginManager.ScriptPluginConfigEditor.SelectItem"));
            ((Control)mListPluginElements).Focus();
            return;
         }

         ListViewItem item = ((ListView)mListPluginElements).SelectedItems[0];
         PluginElementDescription itemDesc = (PluginElementDescription)mListPluginElements.GetItemTag(item);
         //edit menu or view
         AddEditPluginElement addEditPluginElement = new AddEditPluginElement(itemDesc);
         if (itemDesc.Type == PluginElementType.Menu) {
            addEditPluginElement.ListOfParentMenus = mListPluginElements.Menus;
            addEditPluginElement.HasChildMenus = ((ItemInfo)item.Tag).ChildItemCount > 0;
         }
         if (addEditPluginElement.ShowDialog() == DialogResult.OK) {
            //remove item and add it again in the same position
            if (itemDesc.ParentItem != addEditPluginElement.Desc.ParentItem) {
               mListPluginElements.RemoveItem(item, true);
               ListViewItem newItem = mListPluginElements.CreateItem(addEditPluginElement.Desc);
               if (addEditPluginElement.Desc.ParentItem != null) {
                  mListPluginElements.AddChildItem(newItem, addEditPluginElement.Desc.ParentItem, -1);
               } else {
                  mListPluginElements.Items.Add(newItem);
               }
            } else {
               mListPluginElements.EditItem(item, addEditPluginElement.Desc);
            }
         }
      }

      /// <summary>
      /// Selected items are removed from the last index down, because each removal shrinks
      /// SelectedItems; going forward would skip items.
      /// </summary>
      private void mButtonRemove_Click(object sender, EventArgs e) {
         //iterate backards over selection
         for (int i = (((ListView)mListPluginElements).SelectedItems.Count - 1); i >= 0; i--) {
            ListViewItem item = ((ListView)mListPluginElements).SelectedItems[i];
            mListPluginElements.RemoveItem(item, false);
         }
      }

      /// <summary>
      /// Writes an item and then its children, depth first. The item's node is stored in its
      /// description before the recursion, so a child can append to parentDesc.Node.
      /// </summary>
      private void WriteItemToXml(ListViewItem item) {
         PluginElementDescription itemDesc = (PluginElementDescription)mListPluginElements.GetItemTag(item);
         VpxDebug.Assert(itemDesc != null);

         //only views can have null url
         if ((itemDesc.Url == null) && (((ItemInfo)item.Tag).ChildItemCount == 0)) {
            Dialogs.ShowError(Resource.GetString("PluginManager.ScriptPluginConfigEditor.EmptyUrlError"));
            mListPluginElements.SelectItem(itemDesc);
            ((Control)mListPluginElements).Focus();
            this.mWriteFailed = true;
            return;
         }

         //write item
         itemDesc.Node = ScriptPluginXmlWriter.CreateMenuOrViewNode(this.mNewConfigXmlDoc, itemDesc);

         //if it has a parent the menu with the same locale must exist (call to AddChildItem will take care of that)
         if (((ItemInfo)item.Tag).ParentItem == null) {
            this.mNewConfigXmlDoc.DocumentElement.AppendChild(itemDesc.Node);
         } else {
            ListViewItem parentItem = ((ItemInfo)item.Tag).ParentItem;
            PluginElementDescription parentDesc = (PluginElementDescription)mListPluginElements.GetItemTag(parentItem);

            XmlNode parentNode = parentDesc.Node;
            parentNode.AppendChild(itemDesc.Node);
         }

         //iterate child items
         if (((ItemInfo)item.Tag).ChildItems != null) {
            foreach (ListViewItem childItem in ((ItemInfo)item.Tag).ChildItems) {
               WriteItemToXml(childItem);
               if (this.mWriteFailed) {
                  return;
               }
            }
         }
      }

      /// <summary>
      /// The cursor is reset in finally, even on the early returns when the dialog is cancelled or
      /// a write fails. In those cases no file is created.
      /// </summary>
      private void mButtonSaveXml_Click(object sender, EventArgs e) {        
         FileStream fileStream = null;
         try {
            //validate user input
            if (ValidateUserInput()) {
               Cursor = Cursors.WaitCursor;
               //show the save to file dialog
               using (SaveFileDialog saveFileDialder = new SaveFileDialog()) {
                  saveFileDialder.DefaultExt = "xml";
                  saveFileDialder.Filter = Resource.GetString("PluginManager.ScriptPluginConfigEditor.XmlFile");

                  if (saveFileDialder.ShowDialog(this) != DialogResult.OK) {
                     return;
                  }

                  //generate xml file and save it to the disk
                  this.mNewConfigXmlDoc = new XmlDocument();
                  mNewConfigXmlDoc.AppendChild(ScriptPluginXmlWriter.CreateScriptPluginRootNode(this.mNewConfigXmlDoc,
                     this.mTextKey.Text.Trim(), this.mTextDescription.Text.Trim(), this.mTextVersion.Text.Trim()));

                  this.mWriteFailed = false;
                  // Items holds child items too, so only top-level items are passed in here; their
                  // children are reached through the recursion.
                  foreach (ListViewItem item in mListPluginElements.Items) {
                     //write only top items, item.Items.Count contains all items even child items
                     if (((ItemInfo)item.Tag).ParentItem == null) {
                        WriteItemToXml(item);
                        if (this.mWriteFailed) {
                           return;
                        }
                     }
                  }

                  // The document was built without an XmlDeclaration, so OuterXml has none and one
                  // is added here. StreamWriter writes UTF-8 by default, which matches a
                  // declaration that names no encoding.
                  string newConfigFileContent = "<?xml version=\"1.0\"?>";
                  newConfigFileContent += this.mNewConfigXmlDoc.OuterXml;

                  //write to file                  
                  fileStream = new FileStream(saveFileDialder.FileName, FileMode.Create, FileAccess.Write, FileShare.None);
                  using (StreamWriter streamWriter = new StreamWriter(fileStream)) {
                     streamWriter.Write(newConfigFileContent);
                  }

                  // open file in browser
                  this.mBrowserXmlReadOnly.Url = new Uri(saveFileDialder.FileName);
               }
            }
         }
         catch (Exception ex) {
            Dialogs.ShowException(ex);
         }
         finally {
            if (fileStream != null) {
               fileStream.Close();
            }
            Cursor = Cursors.Arrow;
         }
      }

      /// <summary>
      /// Requires a key that is not empty or whitespace and at least one list element. The
      /// description and version are not checked.
      /// </summary>
      private bool ValidateUserInput() {
         if (mTextKey.Text.Trim() == String.Empty) {
            Dialogs.ShowError(Resource.GetString("PluginManager.ScriptPluginConfigEditor.EmptyScriptPluginKey"));
            mTextKey.Focus();
            return false;
         }
         if (mListPluginElements.Items.Count == 0) {
            Dialogs.ShowError(Resource.GetString("PluginManager.ScriptPluginConfigEditor.NoPluginElements"));
            return false;
         }
         return true;
      }

      private void mButtonHelp_Click(object sender, EventArgs e) {
      }
   }
}
