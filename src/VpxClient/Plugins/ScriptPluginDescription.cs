using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using EvteTo.VIClient.Plugins2;


namespace VpxClient.Plugins
{
   /// <summary>
   /// A script plugin description class, used for reading and consuming the a plugin
   /// file that contains a list of plugins.
   /// </summary>
   public class ScriptPluginDescription
   {
      #region private properties

      private const string EXTENSION = "extension";
      private const string PARENT = "parent";
      private const string TREESTYLE = "treestyle";
      private const string PRIVILEGE = "privilege";
      private const string DISPLAY = "display";
      private const string NAME = "name";
      private const string LOCALE = "locale";
      private const string URL = "url";
      private const string TITLE = "title";
      private const string CUSTOMATTRIBUTE = "customAttribute";
      private const string ICON = "icon";
      private const string ICON_SMALLER = "iconSmaller";
      private const string DISPLAY_NONE = "none";
      private const string DISPLAY_WINDOW = "window";
      private const string DISPLAY_MODAL_WINDOW = "modalwindow";
      // new element in 5.1
      private const string WEB_EXTENSION_ID = "webExtensionid";

      // private members
      private static List<string> _menuExtensionPoints;
      private static List<string> _viewExtensionPoints;
      private static List<string> _toolbarExtensionPoints;
      private string _extensionPoint;
      private string _url;
      private string _title;
      private string _locale;
      private string _icon;
      private string _iconSmaller;
      private List<KeyValuePair<string, string>> _customAttribute;
      private List<InventoryStyles> _treeStyles;
      private Display _display;
      private Dictionary<string, string> _titleDictionary;
      private PluginElementType _type;
      private XmlNode _node;
      private ListViewItem _parentItem;
      private List<string> _privilegeId;
      // new in 5.1
      private string _webExtensionId;
      private Extension mExtension;

      #endregion
      #region Constructor

      /// <summary>
      /// Initializes a new instance of the ScriptPluginDescription class.
      /// </summary>
      /// <param name="entry">the xml node that contains plugin information</param>
      /// <param name="isChild">if the entry is a parent or a child one</param>
      public ScriptPluginDescription(XmlNode entry, bool isChild)
      {
         ProcessEntry(entry, isChild);
      }

      /// <summary>
      /// Static constructor.  Populates the extension points for
      /// the different UI item types.  Should throw an Exception if there
      /// are problems getting the data.
      /// </summary>
      static ScriptPluginDescription()
      {
         PopulateExtensionPoints();
      }
      #endregion

      #region private methods

      /// <summary>
      /// Process each plugin entry in the script plugin.
/// </summary>
      /// <param name="entry">the plugin node to be processed for the plugin information</param>
      /// <param name="isChild">if the entry is a parent or a child one</param>  
      private void ProcessEntry(XmlNode entry, bool isChild)
      {
         XmlAttributeCollection collection = entry.Attributes;
         XmlNode item = collection.GetNamedItem(PARENT);
         // Find the extension point for this plugin
         if(!isChild)
         {
            if(item != null)
            {
               _extensionPoint = item.InnerText;
            }
            else 
            {
                    // Top-level entries must name their extension point; only child entries may
                    // omit the parent attribute.
                    throw new System.Xml.XmlException(VpxClient.Common.Localization.Resource.GetString("ScriptPlugin.ParentError"));
            }
         }
         
         // Determine the UI item type for this plugin
         if(isChild || _menuExtensionPoints.Contains(_extensionPoint))
         {
            _type = PluginElementType.Menu;
         }
         else if(_viewExtensionPoints.Contains(_extensionPoint))
         {
            _type = PluginElementType.View;
         }
         else if(_toolbarExtensionPoints.Contains(_extensionPoint))
         {
            _type = PluginElementType.ToolbarButton;
         } 
         else
         {
            // A parent that matches none of the known extension point lists rejects the whole
            // entry.
            throw new XmlException(VpxClient.Common.Localization.Resource.GetString("ScriptPlugin.InvalidExtensionPoint"));
      }

         // Find the inventory styles
         item = collection.GetNamedItem(TREESTYLE);
         if(item != null)
         {
            // Treestyle is comma separated; empty pieces such as from "a,,b" or a trailing comma
            // are skipped, so the list stays null if no style is named.
            string[] strings = item.InnerText.Split(',');
            foreach(string style in strings)
            {
               if(!String.IsNullOrEmpty(style))
               {
                  if(_treeStyles == null)
                  {
                     _treeStyles = new List<InventoryStyles>();
                  }
                  _treeStyles.Add(InventoryDisplayConstraintImpl.GetInventoryStyle(style.Trim()));
               }
            }
         }

         // Retrieve any privilege ID(s)
         item = collection.GetNamedItem(PRIVILEGE);
         if(item != null)
         {
            // Unlike tree styles, empty pieces are kept, so "a,,b" yields three ids with an empty
            // one in the middle.
            string[] strings = item.InnerText.Split(',');
            _privilegeId = new List<string>();
            foreach(string privilege in strings)
      {
               _privilegeId.Add(privilege.Trim());
            }
         }

         // Find if url or child extensions exist
         int childCount = 0;
         
         // Find how many extension children exist
         if(entry.SelectNodes(EXTENSION) != null)
         {
            childCount = entry.SelectNodes(EXTENSION).Count;
         }

         // Find the web extension id
         item = collection.GetNamedItem(WEB_EXTENSION_ID);
         if(item != null)
         {
            _webExtensionId = item.InnerText;
         }

         // A URL is only required for a leaf entry: one with no child extensions and no web
         // extension id.
         if(childCount == 0 && String.IsNullOrEmpty(_webExtensionId))
         {
            XmlNodeList urlList = entry.SelectNodes(URL);
            // Find the URL element and attributes
            if(urlList != null && urlList.Count == 1)
            {
               XmlNode urlNode = urlList[0];
               _url = urlNode.InnerText;
               // Find the plugin Display Style
               XmlNode displayItem = urlNode.Attributes.GetNamedItem(DISPLAY);
               // An unrecognized or missing display value leaves the display at the enum's
               // default.
               if(displayItem != null)
               {
                  if(displayItem.InnerText == DISPLAY_NONE)
                  {
                     _display = Display.None;
                  }
                  else if(displayItem.InnerText == DISPLAY_WINDOW)
                  {
                     _display = Display.Window;
                  }
                  else if(displayItem.InnerText == DISPLAY_MODAL_WINDOW)
                  {
                     _display = Display.ModalWindow;
                  }
               }
            }
                else
                {
                    throw new XmlException(VpxClient.Common.Localization.Resource.GetString("ScriptPlugin.UrlError"));
                }
         }
         {
            XmlNodeList iconList = entry.SelectNodes(ICON);
            // Only the first icon and iconSmaller element is used when several are present.
            if(iconList != null && iconList.Count > 0)
            {
               _icon = iconList[0].InnerText;
            }

            XmlNodeList iconSmallerList = entry.SelectNodes(ICON_SMALLER);
            if(iconSmallerList != null && iconSmallerList.Count > 0)
            {
               _iconSmaller = iconSmallerList[0].InnerText;
            }

            _titleDictionary = new Dictionary<string, string>();
            XmlNodeList titleList = entry.SelectNodes(TITLE);
            // The title falls back to the last title element seen; a title whose locale is a
            // prefix of the session locale wins and stops the scan, e.g. "en" matches "en_US"
            // case-insensitively.
            foreach(XmlNode xmlNode in titleList)
            {
               collection = xmlNode.Attributes;
               XmlNode locale = collection.GetNamedItem(LOCALE);
               _title = xmlNode.InnerText;
               if(locale != null)
               {
                  // Duplicate locale values throw from Dictionary.Add, and titles after a locale
                  // match are not added to the dictionary.
                  _titleDictionary.Add(locale.InnerText, xmlNode.InnerText);
                  // Reads the current session locale, so entries can only be processed while a
                  // session exists.
                  if(Common.Globals.Vmomi.CurrentSession.Locale.ToLower().StartsWith(locale.InnerText.ToLower()))
            {
                     _title = xmlNode.InnerText;
                     _locale = locale.InnerText;
                     break;
                  }
               }
            }
            if(_title == null)
            {
                    throw new XmlException(VpxClient.Common.Localization.Resource.GetString("ScriptPlugin.TitleError"));
            }

            XmlNodeList customAttrList = entry.SelectNodes(CUSTOMATTRIBUTE);
            if(customAttrList != null && customAttrList.Count != 0)
            {
                    _customAttribute = new List<KeyValuePair<string, string>>();
               foreach(XmlNode customAttrNode in customAttrList)
           {
                  // Custom attribute elements without a name attribute are ignored, so the list
                  // can exist yet be empty.
                  XmlNode nameNode = customAttrNode.Attributes.GetNamedItem(NAME);
                  if(nameNode != null)
                  {
                      _customAttribute.Add(new KeyValuePair<string, string>(nameNode.InnerText, customAttrNode.InnerText));
                  }
               }
            }
               
            // Final consistency check over the parent, URL and title rules; most of these cases
            // have already thrown above.
            if((_extensionPoint == null && !isChild) ||
                (_url == null && (childCount == 0 && String.IsNullOrEmpty(_webExtensionId))) ||
                (_title == null))
            {
                    throw new XmlException(VpxClient.Common.Localization.Resource.GetString("ScriptPlugin.ConfigError"));
            }

            // The node is stored only once every check has passed.
            _node = entry;
         }
      }

      /// <summary>
      /// Populate the extension points for the different UI item types
      /// using reflection to query 
      /// </summary>
      private static void PopulateExtensionPoints()
      {
         // Initialize and clear any existing static lists
         List<string> menuExtensionPoints = new List<string>();
         // Filled into locals and assigned to the static fields only at the end, so a reflection
         // failure leaves no partially filled lists.
         List<string> viewExtensionPoints = new List<string>();
         List<string> toolbarExtensionPoints = new List<string>();

         // From Home.Views
         FieldInfo[] fields = typeof(ExtensionPoints.Views.Home).GetFields();
         // Only string-typed public fields are taken; their static values are the extension point
         // names, so adding a string constant to these types adds a valid parent.
         foreach(FieldInfo field in fields)
         {
            if(field.FieldType == typeof(string))
            {
               string value = (string)field.GetValue(null);
               viewExtensionPoints.Add(value);
            }
         }

         // From Inventory.Views
         fields = typeof(ExtensionPoints.Views.Inventory).GetFields();
         foreach(FieldInfo field in fields)
         {
            if(field.FieldType == typeof(string))
            {
               string value = (string)field.GetValue(null);
               viewExtensionPoints.Add(value);
            }
         }

         // From Menus.Inventory
         fields = typeof(EvteTo.VIClient.Plugins2.ExtensionPoints.Menus.Inventory).GetFields();
         foreach(FieldInfo field in fields)
         {
            if(field.FieldType == typeof(string))
            {
               menuExtensionPoints.Add((string)field.GetValue(null));
            }
         }

         // From Menus.Main
         fields = typeof(EvteTo.VIClient.Plugins2.ExtensionPoints.Menus.Main).GetFields();
         foreach(FieldInfo field in fields)
         {
            if(field.FieldType == typeof(string))
            {
               menuExtensionPoints.Add((string)field.GetValue(null));
            }
         }

         // From Toolbars
         fields = typeof(ExtensionPoints.Toolbars).GetFields();
         foreach(FieldInfo field in fields)
         {
            if(field.FieldType == typeof(string))
            {
               string value = (string)field.GetValue(null);
               toolbarExtensionPoints.Add(value);
            }
         }

         // Runs once from the static constructor; an exception here makes the type unusable for
         // the rest of the process.
         _menuExtensionPoints = menuExtensionPoints;
         _viewExtensionPoints = viewExtensionPoints;
         _toolbarExtensionPoints = toolbarExtensionPoints;
      }

      #endregion

      #region public accessors
      /// <summary>
      /// Get or set the plugin parent attribute
      /// </summary>
      public string Parent
      {
         get { return _extensionPoint; }
         // Setters skip the validation done while processing, so values assigned later are not
         // rechecked.
         set { _extensionPoint = value; }
      }
      
      /// <summary>
      /// Get or set the plugin web extension id
      /// </summary>
      public string WebExtensionId
      {
         get { return _webExtensionId; }
         set { _webExtensionId = value; }
      }

      /// <summary>
      /// Get or set the plugin privilegeID attribute
      /// </summary>
      public List<string> PrivilegeId
      {
         // Null when the entry has no privilege attribute.
         get { return _privilegeId; }
         set { _privilegeId = value; }
      }

      /// <summary>
      /// Get or set the association Control of the plugin
      /// </summary>
      public ListViewItem ParentItem
      {
         get { return _parentItem; }
         set { _parentItem = value; }
      }

      /// <summary>
      /// Get or set the plugin url attribute
      /// </summary>
      public string Url
      {
         get { return _url; }
         set { _url = value; }
      }

      /// <summary>
      /// Get or set the plugin title
      /// </summary>
      public string Title
      {
         get { return _title; }
         set { _title = value; }
      }

      /// <summary>
      /// Get or set the plugin locale
      /// </summary>
      public string Locale
      {
         get { return _locale; }
         set { _locale = value; }
      }

      /// <summary>
      /// Get or set the plugin icon url
      /// </summary>
      public string Icon
      {
         get { return _icon; }
         set { _icon = value; }
      }

      /// <summary>
      /// Get or set the plugin small icon url
      /// </summary>
      public string IconSmaller
      {
         get { return _iconSmaller; }
         set { _iconSmaller = value; }
      }
      
      /// <summary>
      /// Get or set all the locales and corresponding titles 
      /// </summary>
      public Dictionary<string, string> TitleDictionary
      {
         get { return _titleDictionary; }
         set { _titleDictionary = value; }
      }

      /// <summary>
      /// Get or set the plugin display style 
      /// </summary>
      public Display Display
      {
         get { return _display; }
         set { _display = value; }
      }

      /// <summary>
      /// Get or set the plugin custom attribute
      /// </summary>
      public List<KeyValuePair<string, string>> CustomAttribute
      {
         // Null when the entry has no customAttribute elements.
         get { return _customAttribute; }
         set { _customAttribute = value; }
      }

      /// <summary>
      /// Get or set the plugin tree view styles
      /// </summary>
      public List<InventoryStyles> TreeStyles
      {
         // Null when no non-empty tree style was given.
         get { return _treeStyles; }
         set { _treeStyles = value; }
      }

      /// <summary>
      /// Get or set the plugin UI Type, which can be Menu, View or ToolBarButton
      /// </summary>
      public PluginElementType Type
      {
         get { return _type; }
         set { _type = value; }
      }

      /// <summary>
         /// Get or set the plugin xml node which has been processed and consumed
         /// </summary>
      public XmlNode Node
      {
         get { return _node; }
         set { _node = value; }
      }

      /// <summary>
      /// Get or set the Extension object pointer associated
      /// with this ScriptPluginDescription class.
      /// The Extension object is what's returned to the plugins.
      /// </summary>
      public Extension Extension
      {
         // Not set by this class; it stays null until assigned by the caller.
         get { return mExtension; }
         set { mExtension = value; }
      }
      #endregion
   }
}
