/*
 * Fills a list view with rows that describe the command and view entries of an XML configuration
 * document, and nests rows for command elements found inside other entries under their parent row.
 * Each row keeps a PluginElementDescription in its tag, and ten text columns show that
 * description's fields, with null fields shown as empty text. Every row whose type is Menu is also
 * recorded in Menus as a pair of its title and its row. ConfigXmlDoc must be set before AddItems
 * runs. EditItem rewrites an existing row's tag and columns in the same column order that
 * AddSubItems uses.
 */
namespace VpxClient.PluginManager
{
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Drawing;
   using System.Windows.Forms;
   using System.Xml;


   public class ScriptPluginExtensionsList : EvteTo.CustomControls.ListViewEx
   {
      /// <summary>
      /// Source read by AddItems; only the direct children of its document element are scanned, so
      /// it must be non-null before AddItems is called.
      /// </summary>
      private XmlDocument mConfigXmlDoc;
      /// <summary>
      /// Receives one entry for each Menu row that AddCommandOrView builds, whether that row is
      /// top-level or nested.
      /// </summary>
      private List<ComboItemInfo> mListOfMenus;

      private System.ComponentModel.IContainer components = null;

      public XmlDocument ConfigXmlDoc { get { return mConfigXmlDoc; } set { mConfigXmlDoc = value; } }
      public List<ComboItemInfo> Menus { get { return mListOfMenus; } set { mListOfMenus = value; } }

      public ScriptPluginExtensionsList()
      {
         this.InitializeComponent();
         this.mListOfMenus = new List<ComboItemInfo>();
      }

      /// <summary>
      /// Only command and view children of the root become top-level rows; any other child is
      /// skipped. For example, a root holding key, description, command and view produces two
      /// top-level rows.
      /// </summary>
      public void AddItems()
      {
         RemoveItems(true);

         foreach (XmlNode scriptConfigNode in mConfigXmlDoc.DocumentElement.ChildNodes)
         {
            if ((scriptConfigNode.Name == ScriptPluginXmlWriter.COMMAND) ||
                (scriptConfigNode.Name == ScriptPluginXmlWriter.VIEW))
            {
               AddCommandOrView(scriptConfigNode, null);
            }
         }
      }

      /// <summary>
      /// The tag is set before AddSubItems because AddSubItems reads the description back from the
      /// tag. The row returned is not yet in the list; the caller adds it.
      /// </summary>
      public ListViewItem CreateItem(PluginElementDescription desc)
      {
         ListViewItem newItem = new ListViewItem();
         SetItemTag(newItem, desc);

         AddSubItems(newItem, null);
         return newItem;
      }

      /// <summary>
      /// Columns go in a fixed order: 0 Title, 1 Type, 2 Parent, 3 Locale, 4 Url, 5 Custom
      /// Attribute, 6 Treestyle, 7 Display, 8 Icon, 9 Privilege. EditItem writes the same indexes,
      /// so a new column has to be added to both methods. Null optional fields become empty strings
      /// so each row fills all ten columns. The method returns true in every case.
      /// </summary>
      public bool AddSubItems(ListViewItem item, object obj)
      {
         PluginElementDescription desc = GetItemTag(item) as PluginElementDescription;
         // A row whose tag is not a PluginElementDescription fails this assertion.
         VpxDebug.Assert(null != desc);

         AddTextSubItem(item, "Title", 0, desc.Title);
         AddTextSubItem(item, "Type", 1, desc.Type.ToString());
         if (null != desc.Parent)
         {
            AddTextSubItem(item, "Parent", 2, desc.Parent);
         }
         else
         {
            AddTextSubItem(item, "Parent", 2, string.Empty);
         }
         AddTextSubItem(item, "Locale", 3, desc.Locale);
         if (null != desc.Url)
         {
            AddTextSubItem(item, "Url", 4, desc.Url);
         }
         else
         {
            AddTextSubItem(item, "Url", 4, string.Empty);
         }
         if (null != desc.CustomAttribute)
         {
            // The custom attribute is shown as "Name: Value". For example, name "target" and value
            // "main" display as "target: main".
            AddTextSubItem(
               item, "Custom Attribute", 5, desc.CustomAttribute.Name + ": " + desc.CustomAttribute.Value);
         }
         else
         {
            AddTextSubItem(item, "Custom Attribute", 5, string.Empty);
         }
         if (null != desc.TreeStyle)
         {
            AddTextSubItem(item, "Treestyle", 6, desc.TreeStyle);
         }
         else
         {
            AddTextSubItem(item, "Treestyle", 6, string.Empty);
         }
         if (null != desc.Display)
         {
            AddTextSubItem(item, "Display", 7, desc.Display);
         }
         else
         {
            AddTextSubItem(item, "Display", 7, string.Empty);
         }
         if (null != desc.Icon)
         {
            AddTextSubItem(item, "Icon", 8, desc.Icon);
         }
         else
         {
            AddTextSubItem(item, "Icon", 8, string.Empty);
         }
         if (null != desc.PrivilegeId)
         {
            AddTextSubItem(item, "Privilege", 9, desc.PrivilegeId);
         }
         else
         {
            AddTextSubItem(item, "Privilege", 9, string.Empty);
         }

         return true;
      }

      /// <summary>
      /// Recursive. Top-level calls pass a null parentItem. Each command child element of node
      /// becomes a child row of the new row, to any depth. View children are not descended into,
      /// because only command elements are selected.
      /// </summary>
      private void AddCommandOrView(XmlNode node, ListViewItem parentItem)
      {
         // Tells ProcessEntry whether the element is nested under another entry.
         bool childElement = null != parentItem;

         // Create a description for this element
         PluginElementDescription desc = ScriptPlugin.ProcessEntry(node, childElement);

         ListViewItem newItem = CreateItem(desc);
         if (null != parentItem)
         {
            // Only nested rows get a ParentItem link; top-level rows leave it unset.
            desc.ParentItem = parentItem;
            AddChildItem(newItem, parentItem, -1);
         }
         else
         {
            Items.Add(newItem);
         }

         if (PluginElementType.Menu == desc.Type)
         {
            mListOfMenus.Add(new ComboItemInfo(desc.Title, newItem));
         }

         // SelectNodes with a plain element name matches only direct child elements named command.
         foreach (XmlNode childNode in node.SelectNodes(ScriptPluginXmlWriter.COMMAND))
         {
            AddCommandOrView(childNode, newItem);
         }
      }

      /// <summary>
      /// Replaces the tag and then overwrites the columns by index. The row must already have its
      /// ten subitems, as rows made by CreateItem do.
      /// </summary>
      public void EditItem(ListViewItem item, PluginElementDescription desc)
      {
         VpxDebug.Assert(null != desc);

         SetItemTag(item, desc);

         UpdateTextSubitem(item, 0, desc.Title);
         UpdateTextSubitem(item, 1, desc.Type.ToString());
         if (null != desc.Parent)
         {
            UpdateTextSubitem(item, 2, desc.Parent);
         }
         else
         {
            UpdateTextSubitem(item, 2, string.Empty);
         }
         UpdateTextSubitem(item, 3, desc.Locale);
         if (null != desc.Url)
         {
            UpdateTextSubitem(item, 4, desc.Url);
         }
         else
         {
            UpdateTextSubitem(item, 4, string.Empty);
         }
         if (null != desc.CustomAttribute)
         {
            UpdateTextSubitem(item, 5, desc.CustomAttribute.Name + ": " + desc.CustomAttribute.Value);
         }
         else
         {
            UpdateTextSubitem(item, 5, string.Empty);
         }
         if (null != desc.TreeStyle)
         {
            UpdateTextSubitem(item, 6, desc.TreeStyle);
         }
         else
         {
            UpdateTextSubitem(item, 6, string.Empty);
         }
         if (null != desc.Display)
         {
            UpdateTextSubitem(item, 7, desc.Display);
         }
         else
         {
            UpdateTextSubitem(item, 7, string.Empty);
         }
         if (null != desc.Icon)
         {
            UpdateTextSubitem(item, 8, desc.Icon);
         }
         else
         {
            UpdateTextSubitem(item, 8, string.Empty);
         }
         if (null != desc.PrivilegeId)
         {
            UpdateTextSubitem(item, 9, desc.PrivilegeId);
         }
         else
         {
            UpdateTextSubitem(item, 9, string.Empty);
         }
      }

      /// <summary>
      /// Disposes the designer container when disposing is true, then lets the base list view
      /// release its own resources.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// Designer-generated setup that creates the container and sets the category font to bold
      /// Tahoma 8.25 pt.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.SuspendLayout();
         // 
         // ScriptPluginExtensionsList
         // 
         this.CategoryFont =
             new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
         this.ResumeLayout(false);
      }
      #endregion
   }
}
