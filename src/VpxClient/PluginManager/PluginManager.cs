/*
 * Turns a script-plugin XML configuration into menus and views of the client's plugin API, then
 * opens their URLs with session and context parameters added. ScriptPlugin.Create checks the
 * configuration, Load stores the VIApp and walks the root's command and view children, and
 * ProcessEntry parses each element into a PluginElementDescription. These descriptions are kept in
 * _menus and _views, keyed by the hash code of the menu, view or tool-strip item. The event
 * handlers look them up again when a view's context changes or a menu item is clicked. Unload
 * detaches the handlers and empties both the VIApp collections and the dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Web;
using System.Reflection;
using VmomiSupport;

using EvteTo.VIClient.Plugins;
using PermissionsManager = VmomiSupport.PermissionsManager;
using PrivilegeUpdateArgs = EvteTo.VIClient.Plugins.PrivilegeUpdateArgs;
using PrivilegeId = EvteTo.VIClient.Plugins.PrivilegeId;

namespace VpxClient.PluginManager {
   /// <summary>
   /// Keeps the entity, method name and handler given to the permissions manager, so that
   /// Unsubscribe can remove exactly that registration.
   /// </summary>
   class MethodInvocabilitySubscriptionHandle : SubscriptionHandle {
      private PermissionsManager mPermsMgr;
      private QuabeVia.NotifyHandler<VmomiSupport.MethodInvocabilityUpdateArgs> mHandler;
      private QuabeVia.MethodName mMethodName;
      private Vmomi.ManagedEntity mEntity;

      internal MethodInvocabilitySubscriptionHandle(
	 PermissionsManager permsMgr,
	 QuabeVia.NotifyHandler<VmomiSupport.MethodInvocabilityUpdateArgs> h,
	 Vmomi.ManagedEntity entity,
	 QuabeVia.MethodName methodName)
      {
	 mPermsMgr = permsMgr;
	 mHandler = h;
	 mMethodName = methodName;
	 mEntity = entity;
      }

      public void Unsubscribe()
      {
	 mPermsMgr.RemoveHandler(mEntity, mMethodName, mHandler);
      }
   }

   /// <summary>
   /// Works like the method handle but for entity-wide disability notifications, which are removed
   /// by entity and handler only.
   /// </summary>
   class EntityDisabilitySubscriptionHandle : SubscriptionHandle {
      private PermissionsManager mPermsMgr;
      private QuabeVia.NotifyHandler<VmomiSupport.EntityDisabilityUpdateArgs> mHandler;
      private Vmomi.ManagedEntity mEntity;

      internal EntityDisabilitySubscriptionHandle(
	 PermissionsManager permsMgr,
	 QuabeVia.NotifyHandler<VmomiSupport.EntityDisabilityUpdateArgs> h,
	 Vmomi.ManagedEntity entity)
      {
	 mPermsMgr = permsMgr;
	 mHandler = h;
	 mEntity = entity;
      }

      public void Unsubscribe()
      {
	 mPermsMgr.RemoveHandler(mEntity, mHandler);
      }
   }

   /// <summary>
   /// A plain settable carrier for the plugin API's PrivilegeUpdateArgs, with no logic of its own.
   /// </summary>
   class PrivilegeUpdateArgsImpl : PrivilegeUpdateArgs {
      private ManagedObjectReference mEntity;
      private PrivilegeId mPrivilegeId;
      private bool mGranted;

      public ManagedObjectReference Entity
      {
	 get { return mEntity; }
	 set { mEntity = value; }
      }

      public PrivilegeId PrivilegeId
      {
	 get { return mPrivilegeId; }
	 set { mPrivilegeId = value; }
      }

      public bool Granted
      {
	 get { return mGranted; }
	 set { mGranted = value; }
      }
   }

   class MethodInvocabilityUpdateArgsImpl : EvteTo.VIClient.Plugins.MethodInvocabilityUpdateArgs {
      private ManagedObjectReference mEntity;
      private MethodInfo mMethod;
      private bool mEnabled;

      public ManagedObjectReference Entity
      {
	 get { return mEntity; }
	 set { mEntity = value; }
      }

      public MethodInfo Method
      {
	 get { return mMethod; }
	 set { mMethod = value; }
      }

      public bool Enabled
      {
	 get { return mEnabled; }
	 set { mEnabled = value; }
      }
   }

   class EntityDisabilityUpdateArgsImpl : EvteTo.VIClient.Plugins.EntityDisabilityUpdateArgs {
      private ManagedObjectReference mEntity;
      private List<MethodInfo> mDisabledMethods;

      public ManagedObjectReference Entity
      {
	 get { return mEntity; }
	 set { mEntity = value; }
      }

      public List<MethodInfo> DisabledMethods
      {
	 get { return mDisabledMethods; }
	 set { mDisabledMethods = value; }
      }
   }

   /// <summary>
   /// The parsed form of one command or view element. ProcessEntry fills it, and the handlers later
   /// read Url, Display and Parent back from it when the element is used.
   /// </summary>
   public class PluginElementDescription {
      private string mParent;
      private string mUrl;
      private string mTitle;
      private string mLocale;
      private string mIcon;
      private CustomAttributeInfo mCustomAttribute;
      private string mTreeStyle;
      private string mDisplay;
      private Dictionary<string, string> mTitleDictionary;
      private PluginElementType mType;
      private System.Xml.XmlNode mNode;
      private ListViewItem mParentItem;
      private string mPrivilegeId;

      public PluginElementDescription() { }

      public PluginElementDescription(string parent, string url, string title, string icon)
      {
	 mParent = parent;
	 mUrl = url;
	 mTitle = title;
	 mIcon = icon;
      }

      public string Parent
      {
	 get { return mParent; }
	 set { mParent = value; }
      }

      public string PrivilegeId
      {
	 get { return mPrivilegeId; }
	 set { mPrivilegeId = value; }
      }

      public ListViewItem ParentItem
      {
	 get { return this.mParentItem; }
	 set { this.mParentItem = value; }
      }

      public string Url
      {
	 get { return mUrl; }
	 set { mUrl = value; }
      }

      public string Title
      {
	 get { return mTitle; }
	 set { mTitle = value; }
      }

      public string Locale
      {
	 get { return mLocale; }
	 set { mLocale = value; }
      }

      public string Icon
      {
	 get { return mIcon; }
	 set { mIcon = value; }
      }

      public Dictionary<string, string> TitleDictionary
      {
	 get { return mTitleDictionary; }
	 set { mTitleDictionary = value; }
      }

      public string Display
      {
	 get { return mDisplay; }
	 set { mDisplay = value; }
      }

      public CustomAttributeInfo CustomAttribute
      {
	 get { return mCustomAttribute; }
	 set { mCustomAttribute = value; }
      }

      public string TreeStyle
      {
	 get { return mTreeStyle; }
	 set { mTreeStyle = value; }
      }

      public PluginElementType Type
      {
	 get { return mType; }
	 set { mType = value; }
      }

      public XmlNode Node
      {
	 get { return mNode; }
	 set { mNode = value; }
      }
   }

   class CustomAttributeInfoImpl : CustomAttributeInfo {
      private string mName;
      private string mValue;

      public string Name
      {
	 get { return mName; }
	 set { mName = value; }
      }

      public string Value
      {
	 get { return mValue; }
	 set { mValue = value; }
      }
   }

   public class ScriptPlugin : Plugin {
      /// <summary>
      /// The number of seconds ProcessView allows for downloading a view's icon.
      /// </summary>
      public const int DOWNLOAD_TIMEOUT_SEC = 30;

      private string _config = String.Empty;
      private VIAppImpl _viApp;
      private Dictionary<int, PluginElementDescription> _views;
      private Dictionary<int, PluginElementDescription> _menus;
      private Vmomi.Extension _parentExtenstion;

      public Vmomi.Extension ParentExtenstion {
         get { return _parentExtenstion; }
      }

      public VIApp VIApp {
         get { return _viApp; }
      }

      /// <summary>
      /// Throws an XmlException with a localized message whenever a required part is missing, so
      /// callers must catch it. isChild is true for commands nested in another command; these take
      /// their place from the parent menu and need no parent attribute.
      /// </summary>
      public static PluginElementDescription ProcessEntry(XmlNode entry,
							  bool isChild)
      {
	 string parent = null, url = null, title = null, locale = null;
	 string icon = null;
	 string display = null;
	 CustomAttributeInfo customAttribute = null;
	 string treeStyle = null;
	 string privilegeId = null;
	 Dictionary<string, string> titleMap = new Dictionary<string,string>();
	 // Any element not named view, such as command, is treated as a menu.
	 PluginElementType type = PluginElementType.Menu;
	 XmlAttributeCollection att = entry.Attributes;
	 if (entry.Name == "view")
	    type = PluginElementType.View;
	 XmlNode att1 = att.GetNamedItem("parent");
	 if (!isChild) {
	    if (att1 != null)
	       parent = att1.InnerText;
	    else
	       throw new XmlException(VpxClient.Common.Localization.Resource.
				      GetString("ScriptPlugin.ParentError"));
	 }

	 XmlNode treeStyleName = att.GetNamedItem("treestyle");
	 if (treeStyleName != null)
	    treeStyle = treeStyleName.InnerText;

	 XmlNode privilegeName = att.GetNamedItem("privilege");
	 if (privilegeName != null)
	    privilegeId = privilegeName.InnerText;

	 // Check if command type
	 int n = 0;
	 // n counts the direct command children. When it is zero the element is a leaf and must have
	 // exactly one url child, so both zero and two url elements throw.
	 if (entry.SelectNodes("command") != null)
	    n = entry.SelectNodes("command").Count;

	 if (n == 0) {
	    XmlNodeList urlNodes = entry.SelectNodes("url");
	    if (urlNodes != null && urlNodes.Count == 1) {
	       XmlNode urlNode = urlNodes[0];
	       url = urlNode.InnerText;
	       // The display attribute is optional, and menu_OnClick treats none, window and any other
	       // value differently.
	       XmlNode displayAttrib = urlNode.Attributes.GetNamedItem("display");
	       if (displayAttrib != null)
		  display = displayAttrib.InnerText;
	    }
	    else {
	       throw new XmlException(VpxClient.Common.Localization.
				      Resource.GetString
					("ScriptPlugin.UrlError"));
	    }
	 }

	 XmlNodeList iconNodes = entry.SelectNodes("icon");
	 if ((iconNodes != null) && (iconNodes.Count > 0)) {
	    icon = iconNodes[0].InnerText;
	 }

	 // at this point we may have several titles in different languages

	 XmlNodeList titleNodes = entry.SelectNodes("title");
	 // The first title element is the default. The first one whose locale attribute is a
	 // case-insensitive prefix of the session locale replaces it. For example, with titles
	 // 'Reports' (no locale) and 'Berichte' with locale 'de', and a session locale of 'de_DE',
	 // title becomes 'Berichte' and locale becomes 'de'. Every localized title also goes into
	 // titleMap, where a later duplicate locale overwrites the earlier one.
	 IEnumerator ie = titleNodes.GetEnumerator();

	 while (ie.MoveNext()) {
	    XmlNode node = (XmlNode)ie.Current;
	    if (title == null)
	       title = node.InnerText;
	    att = node.Attributes;
	    XmlNode localeNode = att.GetNamedItem("locale");
	    if (localeNode != null) {
	       titleMap[localeNode.InnerText] = node.InnerText;
	       if (locale == null &&
		   VpxClient.Common.Globals.Vmomi.CurrentSession.
				   Locale.ToLower().StartsWith(localeNode.
				   InnerText.ToLower())) {
		  title = node.InnerText;
		  locale = localeNode.InnerText;
	       }
	    }
	 }

	 if (title == null) {
	    throw new XmlException(VpxClient.Common.Localization.
				   Resource.GetString
					("ScriptPlugin.TitleError"));
	 }

	 // Only the first customAttribute element is read: its name comes from the name attribute and
	 // its value from the element text.
	 XmlNodeList attributeNodes = entry.SelectNodes("customAttribute");
	 if ((attributeNodes != null) && (attributeNodes.Count > 0)) {
	    XmlNode attributeNameNode = attributeNodes[0].Attributes.
					GetNamedItem("name");

	    if (attributeNameNode != null) {
	       customAttribute = new CustomAttributeInfoImpl();
	       customAttribute.Name = attributeNameNode.InnerText;
	    }

	    customAttribute.Value = attributeNodes[0].InnerText;
	 }

	 if (parent != null || isChild) {
	    if (url != null || n > 0) {
	       if (title != null) {
		  PluginElementDescription myEntry
		      = new PluginElementDescription(parent, url, title, icon);

		  if (customAttribute != null)
		     myEntry.CustomAttribute = customAttribute;

		  myEntry.TreeStyle = treeStyle;
		  myEntry.PrivilegeId = privilegeId;
		  myEntry.Display = display;
		  myEntry.TitleDictionary = titleMap;
		  myEntry.Type = type;
		  myEntry.Locale = locale;
		  myEntry.Node = entry;
		  return myEntry;
	       }
	    }
	 }
	 throw new XmlException(VpxClient.Common.Localization.Resource.
				GetString("ScriptPlugin.ConfigError"));
      }

      /// <summary>
      /// Returns null for a configuration that IsValidXmlConfig rejects. It throws when the
      /// document does not hold exactly one key element anywhere. Version is read from the root
      /// element's attribute, description is used only when there is exactly one such element, and
      /// a missing description or version becomes an empty string.
      /// </summary>
      public static ExtensionInfo GetScripPluginInfo(string config)
      {
         if (!IsValidXmlConfig(config)) {
            return null;
         }

         ExtensionInfo extInfo = new ExtensionInfo();

         XmlDocument doc = new XmlDocument();
         doc.LoadXml(config);
         XmlNodeList keyNodes = doc.GetElementsByTagName("key");

         if (keyNodes.Count != 1) {
            throw new XmlException(VpxClient.Common.Localization.Resource.GetString("ScriptPlugin.KeyError"));
         }

         extInfo.Name = keyNodes[0].InnerText;

         XmlNodeList descNodes = doc.GetElementsByTagName("description");
         if (descNodes.Count == 1) {
            extInfo.Description = descNodes[0].InnerText;
         }
         else {
            extInfo.Description = String.Empty;
         }

         XmlAttributeCollection Att = doc.DocumentElement.Attributes;
         XmlNode versionNode = Att.GetNamedItem("version");

         if (versionNode != null) {
            extInfo.Version = versionNode.InnerText;
         } else {
            extInfo.Version = String.Empty;
         }

         return extInfo;
      }

      /// <summary>
      /// Unlike GetScripPluginInfo, this does not validate the configuration first, so malformed
      /// XML makes LoadXml throw.
      /// </summary>
      public static string GetPluginKey(string config)
      {
         XmlDocument doc = new XmlDocument();
         doc.LoadXml(config);
         XmlNodeList keyNodes = doc.GetElementsByTagName("key");

         if (keyNodes.Count != 1) {
            throw new XmlException(VpxClient.Common.Localization.Resource.GetString("ScriptPlugin.Error"));
         }

         return keyNodes[0].InnerText;
      }
      /// <summary>
      /// Returns null instead of throwing when the configuration is invalid, so callers must check
      /// the result.
      /// </summary>
      public static ScriptPlugin Create(string config, Vmomi.Extension parentExtension)
      {
         ScriptPlugin scriptPlugin = null;
	 if (IsValidXmlConfig(config)) {
	    scriptPlugin = new ScriptPlugin(config, parentExtension);
	 }

	 return scriptPlugin;
      }

      /// <summary>
      /// A configuration is valid when it is non-empty text that parses, has a root element named
      /// scriptConfiguration, and has at least one direct view or command child. Parse errors are
      /// logged and give false rather than propagating.
      /// </summary>
      public static Boolean IsValidXmlConfig(string config)
      {
	 Boolean valid = false;
	 if (!String.IsNullOrEmpty(config)) {
	    try {
	       XmlDocument doc = new XmlDocument();
	       doc.LoadXml(config);

	       XmlNode node = doc.SelectSingleNode("scriptConfiguration");
	       if (node != null && node.HasChildNodes) {
		  XmlNodeList views = node.SelectNodes("view");
		  XmlNodeList commands = node.SelectNodes("command");

		  // Valid script configuration must contains at least
		  // one view or one command
		  if ((views != null && views.Count > 0) ||
		      (commands != null && commands.Count > 0)) {
		     valid = true;
		  }
	       }
	    }
	    catch (Exception e) {
	       // Not a valid XML config
	       QuabeVia.Utils.Log.Trace(e);
	    }
	 }
	 return valid;
      }

      private ScriptPlugin(string config, Vmomi.Extension parentExtenstion) {
	 _config = config;
         _parentExtenstion = parentExtenstion;
	 _views = new Dictionary<int, PluginElementDescription>();
	 _menus = new Dictionary<int, PluginElementDescription>();
      }

      /// <summary>
      /// _viApp becomes null if the given object is not a VIAppImpl. ProcessConfig and every
      /// handler here use it, so Load must run before any menu or view event fires.
      /// </summary>
      public void Load(VIApp viApp)
      {
	 _viApp = viApp as VIAppImpl;
	 ProcessConfig();
      }

      /// <summary>
      /// Recursive: each nested command element is processed with the menu just made as its parent,
      /// which builds submenus of any depth. Failures are caught per call, so a bad command loses
      /// only itself and its children while its siblings still load.
      /// </summary>
      private void ProcessCommand(XmlNode cmd, EvteTo.VIClient.Plugins.Menu parentMenu)
      {
	 try {
	    bool isSubCommand = parentMenu != null;
	    PluginElementDescription entry = ProcessEntry(cmd, isSubCommand);

	    if (entry != null) {
	       EvteTo.VIClient.Plugins.Menu menu = null;
	       if (parentMenu == null) {
		  menu = _viApp.Menus[entry.Parent].Add(entry.Title);
	       }
	       else {
		  menu = parentMenu.Add(entry.Title);
	       }

	       menu.CustomAttribute = entry.CustomAttribute;

	       menu.PrivilegeId = entry.PrivilegeId;
	       // The entry is keyed here by the menu object's hash code. Clicks arrive with the
	       // tool-strip item as sender, so menu_MenuItemCreated later adds that item's hash code
	       // for the same entry.
	       _menus.Add(menu.GetHashCode(), entry);
	       menu.MenuItemCreated += new PluginEvent(menu_MenuItemCreated);
	       menu.Activated += new PluginEvent(menu_Activated);

	       XmlNodeList subCommands = cmd.SelectNodes("command");
	       IEnumerator ie = subCommands.GetEnumerator();
	       while (ie.MoveNext()) {
		  XmlNode subCommand = (XmlNode)ie.Current;
		  ProcessCommand(subCommand, menu);
	       }
	       QuabeVia.Utils.Log.Trace("Processed menu: " + entry.Title);
	    }
	 }
	 catch (Exception e) {
	    QuabeVia.Utils.Log.Trace(e);
	 }
      }

      /// <summary>
      /// Views hang under _viApp.Views[entry.Parent] and get an HTML control. Its page is loaded
      /// only when the view's context changes, through view_RefreshManagedObject.
      /// </summary>
      private void ProcessView(XmlNode viewNode)
      {
	 try {
	    PluginElementDescription entry = ProcessEntry(viewNode, false);
	    if (entry != null) {
	       EvteTo.VIClient.Plugins.View view = _viApp.Views[entry.Parent].Add(entry.Title);
	       _views.Add(view.GetHashCode(), entry);
	       view.Activated += new PluginEvent(view_Activated);
	       view.PrivilegeId = entry.PrivilegeId;
	       view.CustomAttribute = entry.CustomAttribute;
	       view.TreeStyle = entry.TreeStyle;
	       if (entry.Icon != null) {
		  // If the icon cannot be fetched within DOWNLOAD_TIMEOUT_SEC or cannot be decoded, the
		  // error is only logged and the view is still created without an image.
		  try {
		     byte[] imageBytes = QuabeVia.Utils.WebQuery.RequestBytes(entry.Icon, DOWNLOAD_TIMEOUT_SEC);
		     if (imageBytes != null) {
			using (Stream memoryStream = new MemoryStream(imageBytes)) {
			   view.Image = System.Drawing.Image.FromStream(memoryStream);
			}
		     }
		  } catch (Exception e){
		     QuabeVia.Utils.Log.Trace(e);
		  }
	       }
	       EvteTo.CustomControls.HtmlView browser = new EvteTo.CustomControls.HtmlView();
	       browser.SetBrowserParameters(true, true, false);
	       view.Control = browser;
	       view.ContextChanged += new PluginEvent(view_RefreshManagedObject);
	       QuabeVia.Utils.Log.Trace("Processed view: " + entry.Title);
	    }
	 }
	 catch (Exception e) {
	    QuabeVia.Utils.Log.Trace(e);
	 }
      }

      /// <summary>
      /// Only direct children of the root are dispatched: nested commands are handled inside
      /// ProcessCommand and any other element name is ignored. A missing or repeated key element
      /// stops the whole load and is shown to the user. Errors in single entries are only logged by
      /// the Process methods.
      /// </summary>
      private void ProcessConfig()
      {
	 try {
	    XmlDocument doc = new XmlDocument();
	    doc.LoadXml(_config);
	    XmlNodeList keyNodes = doc.GetElementsByTagName("key");
	    if (keyNodes.Count != 1) {
	       throw new XmlException(VpxClient.Common.Localization.Resource.GetString("ScriptPlugin.KeyError"));
	    }
	    string key = keyNodes[0].InnerText;
	    _viApp.Key = key;
	    XmlNodeList childNodes = doc.DocumentElement.ChildNodes;
	    IEnumerator ie = childNodes.GetEnumerator();
	    while (ie.MoveNext()) {
	       XmlNode node = (XmlNode)ie.Current;
	       if (node.Name == "command") {
		  ProcessCommand(node, null);
	       }
	       else if (node.Name == "view") {
		  ProcessView(node);
	       }
	    }
	    QuabeVia.Utils.Log.Trace("Processed script plugin: " + key);
	 }
	 catch (Exception e) {
	    VpxClientCommon.Util.Dialogs.ShowException(e);
	 }
      }

      private void view_Activated(object sender)
      {
      }

      /// <summary>
      /// Rebuilds the URL from the stored entry and the view's current context, then loads it into
      /// the view's HtmlView. Every exception is swallowed, so a failure before LoadURL leaves the
      /// previous page showing.
      /// </summary>
      private void view_RefreshManagedObject(object sender)
      {
	 try {
	    EvteTo.VIClient.Plugins.View pluginView = sender as EvteTo.VIClient.Plugins.View;
	    EvteTo.CustomControls.HtmlView displayControl =
	      pluginView.Control as EvteTo.CustomControls.HtmlView;
	    PluginElementDescription entry = _views[sender.GetHashCode()];
	    if (entry.Url != null)
            {
               System.Uri uri = BuildUri(entry.Url, pluginView);
               displayControl.LoadURL(uri);
	    }
	 } catch  { }
      }

      /// <summary>
      /// Puts the MenuImpl into its tool-strip item's Tag. menu_OnClick reads it from there to pass
      /// the menu as context to BuildUri.
      /// </summary>
      private void menu_Activated(object sender)
      {
	 MenuImpl menuImpl = sender as MenuImpl;
	 ToolStripItem menuItem = menuImpl.ToolStripMenuItem;
	 menuItem.Tag = menuImpl;
      }

      /// <summary>
      /// Links the newly created tool-strip item to the menu's description and hooks its Click.
      /// Dictionary.Add throws if that item's hash code is already a key.
      /// </summary>
      private void menu_MenuItemCreated(object sender)
      {
	 ToolStripItem item = (sender as MenuImpl).ToolStripMenuItem;
	 _menus.Add(item.GetHashCode(), _menus[sender.GetHashCode()]);
	 item.Click += new EventHandler(menu_OnClick);
      }

      /// <summary>
      /// Returns null when the extension has no usable context, and BuildUri then leaves out moref
      /// and serverGuid. When the context is a list, only its first reference is used.
      /// </summary>
      private QuabeVia.ManagedObject GetExtensionContext(Extension extension)
      {
	 QuabeVia.ManagedObject managedObject = null;
	 try {
	    ManagedObjectReference moref = null;
	    if (extension.Context.Object is List<ManagedObjectReference>) {
	       List<ManagedObjectReference> mofList =
		  (List<ManagedObjectReference>)extension.Context.Object;
	       // Currently, ignore impact for multiple objects context
	       moref = mofList[0];
	    }
	    else {
	       moref = (ManagedObjectReference)extension.Context.Object;
	    }

	    managedObject = Utils.ToManagedObject(moref, _viApp.Service);
	 }
	 catch (Exception e) {
	    QuabeVia.Utils.Log.Trace(e);
	 }
	 return managedObject;
      }

      /// <summary>
      /// Clicks from items other than ToolStripMenuItemEx do nothing, and so do clicks on menus
      /// without a URL, which is every command that has nested commands.
      /// </summary>
      private void menu_OnClick(object sender, EventArgs e)
      {
	 if (!(sender is EvteTo.CustomControls.ToolStripMenuItemEx)) {
	    return;
	 }

	 PluginElementDescription entry = _menus[sender.GetHashCode()];
	 if (entry.Url == null) {
	    return;
	 }

	 EvteTo.VIClient.Plugins.Menu clickedMenu =
	       (EvteTo.VIClient.Plugins.Menu)(((EvteTo.CustomControls.ToolStripMenuItemEx)sender).Tag);

	 Uri uri = BuildUri(entry.Url, clickedMenu);

	 // display='none' fetches the URL and discards the response, so only the request itself has an
	 // effect. 'window' opens the URL in the client's own browser form. Anything else, including a
	 // missing display attribute, starts the system's default handler for the URL.
	 if (entry.Display != null && entry.Display == "none") {
	    System.Net.WebClient client = new System.Net.WebClient();
	    byte[] result = client.DownloadData(uri);
	 }
	 else if (entry.Display != null && entry.Display == "window") {
	    FormWebBrowser form = new FormWebBrowser();
	    form.Url = uri;
	    form.Show();
	 }
	 else {
	    // Default open in browser
	    System.Diagnostics.ProcessStartInfo processInfo = new System.Diagnostics.ProcessStartInfo(uri.AbsoluteUri);
	    try {
	       System.Diagnostics.Process.Start(processInfo);
	    }
	    catch (Exception ex) {
	       QuabeVia.Utils.Log.Trace(ex);
	    }
	 }
      }

      private Uri BuildUri(string baseUrl,
				    Extension extention)
      {
	 // Quotes are removed from the cookie value so that it is passed as a plain query value.
	 string sessionCookie = _viApp.SessionCookie.Value.Replace("\"", "");
	 string locale = _viApp.UserSession.Locale;
	 Uri siteUri = new Uri(baseUrl);

	 // Keep the original query string defined in the pred URL
	 // And  append get parameters as needed.
	 string query1 = siteUri.Query;
	 string webServicesSession = null;
	 if (query1 == null) {
	    query1 = String.Empty;
	 }
	 else {
	    // Trim the first "?"
	    query1 = query1.Replace("?", "");
	 }

	 QuabeVia.ManagedObject contextObj = GetExtensionContext(extention);

	 if (contextObj != null) {
	    string moref = contextObj.Suid;
	    query1 = query1 + "&moref=" + moref;
	    query1 = query1 + "&serverGuid=" + contextObj.ServerUuid;
	    VmomiSupport.MultiServiceGroup serviceGroup =
		VmomiSupport.ServiceManager.MultiServiceGroupFor(contextObj.Service);
	    // The search service's session cookie is added only when the context object's service
	    // belongs to a group that has a search service.
	    if (serviceGroup != null && serviceGroup.SearchService != null)
	       webServicesSession = serviceGroup.SearchService.ServerSessionCookie.Value;
	 }

	 string serviceUrl = _viApp.ServiceUrl;
	 query1 = query1 + "&sessionId=" + sessionCookie
	         + "&locale=" + locale
		 + "&serviceUrl=" + serviceUrl;

	 if (extention is ViewImpl) {
	    string currentContext = (extention as ViewImpl).AdditionalContext;
	    if (currentContext != null && currentContext.Length > 0) {
	       query1 = query1 + "&context=" + currentContext;
	    }
	 }

	 if (webServicesSession != null) {
	    query1 = query1 + "&" + "webServicesSessionId" + "=" + webServicesSession;
	 }

	 UriBuilder b = new UriBuilder(siteUri.Scheme, siteUri.Host, siteUri.Port,
		 siteUri.AbsolutePath);
	 b.Query = query1;
	 return b.Uri;
      }

      /// <summary>
      /// Detaches the handlers added by ProcessView, ProcessCommand and menu_MenuItemCreated.
      /// Removing them with a new delegate works because delegates compare equal by target and
      /// method. The VIApp collections are cleared before this plugin's own dictionaries, and for a
      /// plugin that was never loaded only the dictionaries are cleared.
      /// </summary>
      public void Unload()
      {
	 // Unhook all event handlers for
	 // view/controls in this extension
	 if (_viApp != null) {
	    // Unregister views
	    foreach (EvteTo.VIClient.Plugins.View view in _viApp.Views.Values) {
	       foreach (ViewImpl subView in view.SubViews) {
		  subView.Activated -= new PluginEvent(view_Activated);
		  subView.ContextChanged -= new PluginEvent(view_RefreshManagedObject);
	       }
	       view.SubViews.Clear();
	    }
	    _viApp.Views.Clear();

	    // Unregister menus
	    foreach (EvteTo.VIClient.Plugins.Menu menu in _viApp.Menus.Values) {
	       foreach (EvteTo.VIClient.Plugins.Menu subMenu in menu.SubMenus) {
		  subMenu.Activated -= new PluginEvent(menu_Activated);
		  subMenu.MenuItemCreated -= new PluginEvent(menu_MenuItemCreated);
		  if (subMenu.MenuItem != null) {
		     subMenu.MenuItem.Click -= new EventHandler(menu_OnClick);
		  }
	       }
	       menu.SubMenus.Clear();
	    }
	    _viApp.Menus.Clear();
	 }
	 _views.Clear();
	 _menus.Clear();
      }
   }
}
