/*
 * Builds a plugin from an XML script configuration and turns each top-level extension element into
 * a client extension that acts as a menu, a view or a toolbar button. Create accepts the
 * scriptConfiguration format directly and converts the other accepted format through
 * ScriptPluginAdapter first. The constructor reads only metadata; Load needs the application
 * object and then creates, registers and maps the extensions. Content for each extension is built
 * on its first activation from the mapped description. Menu and button clicks go through OnClick,
 * which builds a URL carrying context and session details and opens it as configured, and Unload
 * detaches every handler and clears the maps.
 */
using System;
using System.Collections.Generic;
using System.Text;
using EvteTo.VIClient.Plugins2;
using VpxClient.Common.Localization;
using System.Xml;
using System.Windows.Forms;
using VpxClient.Common.Util;
using System.Drawing;
using System.Net;

namespace VpxClient.Plugins
{
    public class ScriptPlugin : Plugin
    {
        private VIAppImpl _viApp;
        private Vmomi.Extension _parentExtension;

        /// <summary>
        /// Each map links a registered extension to the description it was built from; the
        /// Activated handlers look descriptions up here, and Unload walks the keys to detach
        /// handlers.
        /// </summary>
        private Dictionary<Extension, ScriptPluginDescription> _viewsMap;
        private Dictionary<Extension, ScriptPluginDescription> _menusMap;
        private Dictionary<Extension, ScriptPluginDescription> _toolbarButtonsMap;
        private string _key;
        private string _description;
        private string _name;
        private string _vendor;
        private string _version;
        private bool _multiVCSupported;
        private bool _useProxy;

        private string _filePath;

        private bool _supportNonSecureCommunication;

        /// <summary>
        /// Element names read from the configuration XML; the boolean settings are child elements,
        /// not attributes.
        /// </summary>
        private const string SCRIPTCONFIGURATION = "scriptConfiguration";
        private const string KEY = "key";
        private const string DESCRIPTION = "description";
        private const string NAME = "name";
        private const string VENDOR = "vendor";
        private const string VERSION = "version";
        private const string EXTENSION = "extension";
        private const string MULTI_VC_SUPPORTED = "multiVCSupported";
        private const string NEED_VC_SELECTOR = "needVCSelector";
        private const string USE_PROXY = "useInternalSSLProxy";
        private const string SUPPORT_NON_SECURE_COMMUNICATION = "supportNonSecureCommunication";

        /// <summary>
        /// The scriptConfiguration format is tried first; a config that passes the other validator
        /// is converted by ScriptPluginAdapter.Adapt before use. Any other input throws
        /// XmlException, so a returned plugin is never null.
        /// </summary>
        public static ScriptPlugin Create(string config, Vmomi.Extension parentExtension, string filePath)
        {
            ScriptPlugin scriptPlugin = null;
            
            if (IsValidXmlConfig(config))
            {
                // config file is valid xml
                scriptPlugin = new ScriptPlugin(config, parentExtension, filePath);
            }
            else if (VpxClient.PluginManager.ScriptPlugin.IsValidXmlConfig(config))
            {
                string convertedXml = ScriptPluginAdapter.Adapt(config);
                scriptPlugin = new ScriptPlugin(convertedXml, parentExtension, filePath);
            }
            else
            {
                throw new XmlException(Resource.GetString("ScriptPlugin.InvalidXml"));
            }            

            return scriptPlugin;
        }

        /// <summary>
        /// Valid means non-empty text that parses, has a scriptConfiguration root with child nodes,
        /// and has at least one extension child; a parse error is logged and yields false instead
        /// of propagating.
        /// </summary>
        private static bool IsValidXmlConfig(string config)
        {
            bool isValid = false;
            if (!string.IsNullOrEmpty(config))
            {
                try
                {
                    XmlDocument configDoc = new XmlDocument();
                    // With no resolver, external resources such as DTDs referenced by the XML are
                    // not fetched during loading.
                    configDoc.XmlResolver = null;
                    configDoc.LoadXml(config);
                    XmlNode definition = configDoc.SelectSingleNode(SCRIPTCONFIGURATION);
                    if (definition != null && definition.HasChildNodes)
                    {
                        XmlNodeList extensionList = definition.SelectNodes(EXTENSION);
                        if (extensionList != null && extensionList.Count > 0)
                        {
                            isValid = true;
                        }
                    }
                }
                catch (Exception e)
                {
                    QuabeVia.Utils.Log.Trace(e);
                }
            }
            return isValid;
        }

        /// <summary>
        /// Holds the XML as accepted by Create, converted if needed; ProcessMetaData and
        /// ProcessExtensionData each parse it again on their own.
        /// </summary>
        private string _config = string.Empty;

        /// <summary>
        /// Only metadata is read here, because creating extensions needs the application object
        /// that arrives in Load.
        /// </summary>
        private ScriptPlugin(string config, Vmomi.Extension parentExtension, string filePath)
        {
            _config = config;
            _parentExtension = parentExtension;
            _filePath = filePath;

            _viewsMap = new Dictionary<Extension, ScriptPluginDescription>();
            _menusMap = new Dictionary<Extension, ScriptPluginDescription>();
            _toolbarButtonsMap = new Dictionary<Extension, ScriptPluginDescription>();

            ProcessMetaData();
        }

        public void Load(VIApp viApp)
        {
            _viApp = viApp as VIAppImpl;

            // Extensions are created through _viApp, so this call has to follow the assignment.
            ProcessExtensionData();
        }

        public void Unload()
        {
            // Removal uses new delegates for the same instance method, which C# treats as equal to
            // the ones added in the Add*Extension methods, so those subscriptions go away.
            foreach (Extension extension in _viewsMap.Keys)
            {
                extension.Activated -= new ExtensionEvent(view_Activated);
            }

            foreach (Extension extension in _menusMap.Keys)
            {
                extension.Activated -= new ExtensionEvent(menu_Activated);
                extension.ContextChanged -= new ExtensionEvent(menu_ContextChanged);
            }
            foreach (Extension extension in _toolbarButtonsMap.Keys)
            {
                extension.Activated -= new ExtensionEvent(toolbarButton_Activated);
                extension.ContextChanged -= new ExtensionEvent(toolbarButton_ContextChanged);
            }

            _viewsMap.Clear();
            _menusMap.Clear();
            _toolbarButtonsMap.Clear();
            _viApp = null;
        }

        internal VIAppImpl VIApp
        {
            get
            {
                return _viApp;
            }
        }

        /// <summary>
        /// Process the metadata from the XML configuration
        /// </summary>
        private void ProcessMetaData()
        {
            try
            {
                // When a parent extension is given, key, description, name, vendor and version
                // come from it and the matching XML elements are not read; the three boolean flags
                // below are read from the XML in either case.
                if (_parentExtension != null)
                {
                    _key = _parentExtension.Key;
                    _description = _parentExtension.Description.Summary;
                    _name = _parentExtension.Description.Label;
                    _vendor = _parentExtension.Company;
                    _version = _parentExtension.Version;
                }

                XmlDocument configDoc = new XmlDocument();
                configDoc.XmlResolver = null;
                configDoc.LoadXml(_config);

                XmlNode definition = configDoc.SelectSingleNode(SCRIPTCONFIGURATION);

                // Without a scriptConfiguration root every flag keeps its default of false.
                if (definition == null)
                    return;

                XmlAttributeCollection attributes = null;
                XmlNodeList nodeList = null;

                if (_parentExtension == null)
                {
                    attributes = definition.Attributes;
                    if (attributes != null)
                    {
                        // Only the first attribute named version is taken.
                        foreach (XmlAttribute attribute in attributes)
                        {
                            if (attribute.Name == VERSION)
                            {
                                _version = attribute.Value;
                                break;
                            }
                        }
                    }

                    nodeList = definition.SelectNodes(KEY);
                    // Each element is used only when it occurs exactly once; zero or several
                    // copies leave the field unset.
                    if (nodeList.Count == 1)
                    {
                        _key = nodeList[0].InnerText;
                    }

                    nodeList = definition.SelectNodes(DESCRIPTION);
                    if (nodeList.Count == 1)
                    {
                        _description = nodeList[0].InnerText;
                    }

                    nodeList = definition.SelectNodes(NAME);
                    // The name falls back to the key and then to the file path, e.g. no name
                    // element but a key element with text com.x gives the name com.x.
                    if (nodeList.Count == 1)
                        _name = nodeList[0].InnerText;
                    else if (_key != null)
                        _name = _key;
                    else
                        _name = _filePath;

                    nodeList = definition.SelectNodes(VENDOR);
                    if (nodeList.Count == 1)
                    {
                        _vendor = nodeList[0].InnerText;
                    }

                }

                // Convert.ToBoolean accepts true or false in any case, with surrounding
                // whitespace; text such as yes throws FormatException, which is logged and leaves
                // the flag false.
                nodeList = definition.SelectNodes(MULTI_VC_SUPPORTED);
                if (nodeList != null && nodeList.Count == 1)
                {
                    try
                    {
                        _multiVCSupported = Convert.ToBoolean(nodeList[0].InnerText);
                    }
                    catch (Exception e)
                    {
                        QuabeVia.Utils.Log.Trace(e);
                    }
                }

                nodeList = definition.SelectNodes(USE_PROXY);
                if (nodeList != null && nodeList.Count == 1)
                {
                    try
                    {
                        _useProxy = Convert.ToBoolean(nodeList[0].InnerText);
                    }
                    catch (Exception e)
                    {
                        QuabeVia.Utils.Log.Trace(e);
                    }
                }

                nodeList = definition.SelectNodes(SUPPORT_NON_SECURE_COMMUNICATION);
                if (nodeList != null && nodeList.Count == 1)
                {
                    try
                    {
                        _supportNonSecureCommunication =
                               Convert.ToBoolean(nodeList[0].InnerText);
                    }
                    catch (Exception e)
                    {
                        QuabeVia.Utils.Log.Trace(e);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure, such as XML that does not parse, is logged; fields not yet
                // read keep their defaults and construction still succeeds.
                QuabeVia.Utils.Log.Trace(ex);
            }
        }

        /// <summary>
        /// A parse failure here reaches the caller of Load, while a failing single extension
        /// element is logged in AddExtension and the remaining elements still load.
        /// </summary>
        private void ProcessExtensionData()
        {
            XmlDocument configDoc = new XmlDocument();
            configDoc.XmlResolver = null;
            configDoc.LoadXml(_config);

            // Only direct children of the root named extension are processed, in document order;
            // extension elements nested under a menu are built later, when that menu is activated.
            foreach (XmlNode node in configDoc.DocumentElement.ChildNodes)
            {
                if (node.Name == EXTENSION)
                {
                    AddExtension(node);
                }
            }

            string key = _key != null ? _key : _filePath;
            if (key != null)
                QuabeVia.Utils.Log.Trace("Processed script plugin: " + key);
        }

        /// <summary>
        /// Create a view or menu extension based on the configuration.
        /// </summary>
        private void AddExtension(XmlNode node)
        {
            try
            {
                // The false argument marks a top-level element. Descriptions of any type other
                // than menu, view or toolbar button add nothing, and an element that fails is
                // logged and skipped.
                ScriptPluginDescription desc = new ScriptPluginDescription(node as XmlNode, false);
                if (desc != null)
                {
                    if (desc.Type == PluginElementType.Menu)
                    {
                        AddMenuExtension(desc);
                    }
                    else if (desc.Type == PluginElementType.View)
                    {
                        AddViewExtension(desc);
                    }
                    else if (desc.Type == PluginElementType.ToolbarButton)
                    {
                        AddToolbarExtension(desc);
                    }
                }
            }
            catch (Exception ex)
            {
                QuabeVia.Utils.Log.Trace(ex);
            }
        }
        /// <summary>
        /// The description keeps its extension so OnClick can find the context, and the map entry
        /// lets toolbarButton_Activated find the description again.
        /// </summary>
        private void AddToolbarExtension(ScriptPluginDescription desc)
        {
            Extension extension = _viApp.NewExtension();
            desc.Extension = extension;
            _toolbarButtonsMap[extension] = desc;

            extension.Name = desc.Title;
            extension.Activated += new ExtensionEvent(toolbarButton_Activated);
            extension.ContextChanged += new ExtensionEvent(toolbarButton_ContextChanged);
            AddDisplayConstraints(extension, desc);

            // Toolbar buttons get only the small icon, and only when one is configured.
            if (!string.IsNullOrEmpty(desc.IconSmaller))
            {
                extension.SmallImage = GetImage(desc.IconSmaller);
            }

            _viApp.AddExtension(desc.Parent, extension);
            QuabeVia.Utils.Log.Trace("Processed toolbar: " + desc.Title);
        }

        /// <summary>
        /// Create a menu extension
        /// </summary>
        private void AddMenuExtension(ScriptPluginDescription desc)
        {
            Extension extension = _viApp.NewExtension();
            desc.Extension = extension;
            // Menu items are created only when the extension is first activated; here the
            // extension is just registered with its description.
            _menusMap[extension] = desc;

            extension.Name = desc.Title;
            extension.Activated += new ExtensionEvent(menu_Activated);
            extension.ContextChanged += new ExtensionEvent(menu_ContextChanged);
            AddDisplayConstraints(extension, desc);

            _viApp.AddExtension(desc.Parent, extension);
            QuabeVia.Utils.Log.Trace("Processed menu: " + desc.Title);
        }

        /// <summary>
        /// Create a view extension.
        /// </summary>
        private void AddViewExtension(ScriptPluginDescription desc)
        {
            Extension extension = _viApp.NewExtension();
            desc.Extension = extension;
            _viewsMap[extension] = desc;

            extension.Name = desc.Title;
            extension.Activated += new ExtensionEvent(view_Activated);
            AddDisplayConstraints(extension, desc);

            // Images are loaded only for views with an Icon that sit under a home view parent;
            // IconSmaller is then fetched without a check of its own.
            if (!string.IsNullOrEmpty(desc.Icon) && Utils.IsHomeViewExtension(desc.Parent))
            {
                extension.Image = GetImage(desc.Icon);
                extension.SmallImage = GetImage(desc.IconSmaller);
            }

            _viApp.AddExtension(desc.Parent, extension);
            QuabeVia.Utils.Log.Trace("Processed view: " + desc.Title);
        }

        /// <summary>
        /// Adds one constraint for each setting present in the description: custom attributes,
        /// inventory tree styles and privileges. When none is set, no constraint is added.
        /// </summary>
        private void AddDisplayConstraints(Extension extension, ScriptPluginDescription desc)
        {
            if (desc.CustomAttribute != null)
            {
                CustomAttributeDisplayConstraint constraint = extension.AddNewDisplayConstraint<CustomAttributeDisplayConstraint>();
                constraint.Attributes = desc.CustomAttribute;
            }

            if (desc.TreeStyles != null)
            {
                InventoryDisplayConstraintImpl constraint = extension.AddNewDisplayConstraint<InventoryDisplayConstraint>() as InventoryDisplayConstraintImpl;
                constraint.DisplayStyles = desc.TreeStyles;
            }

            if (desc.PrivilegeId != null)
            {
                PrivilegeDisplayConstraint constraint = extension.AddNewDisplayConstraint<PrivilegeDisplayConstraint>();
                constraint.PrivilegeId = desc.PrivilegeId;
            }
        }

        /// <summary>
        /// The URL is first translated against the service of the parent extension. Any failure in
        /// translating or downloading is logged and null is returned, leaving the extension without
        /// that image.
        /// </summary>
        private Image GetImage(string url)
        {
            try
            {
                string translatedUrl = VCSpecificUrlTranslator.Translate(url,
                                        ServerExtensionLookup.Instance.ServiceofExtension(_parentExtension));
                return QuabeVia.Utils.WebQuery.GetHttpImage(translatedUrl);
            }
            catch (Exception e)
            {
                QuabeVia.Utils.Log.Trace(e);
            }
            return null;
        }

        private void view_Activated(Extension sender)
        {
            // Content is built only on the first activation; later activations, and extensions
            // this plugin did not register, return at once.
            if (sender.Content != null || !_viewsMap.ContainsKey(sender))
            {
                return;
            }

            ScriptPluginDescription desc = _viewsMap[sender];

            // A description with a web extension id is shown in a FlexWebContainer instead of a
            // ScriptPluginView.
            if (string.IsNullOrEmpty(desc.WebExtensionId))
            {
                ScriptPluginView view = new ScriptPluginView(desc, this);
                sender.Content = view;

                // Only views under a home view parent navigate as soon as they are created.
                if (Utils.IsHomeViewExtension(desc.Parent))
                {
                    view.Navigate();
                }
            }
            else
            {
                VpxClientCommon.NGC.FlexWebContainer flexWebContainer = new VpxClientCommon.NGC.FlexWebContainer(desc.WebExtensionId);
                sender.Content = flexWebContainer;
            }
        }

        private void menu_Activated(Extension sender)
        {
            if (sender.Content != null || !_menusMap.ContainsKey(sender))
            {
                return;
            }

            ScriptPluginDescription desc = _menusMap[sender];

            // The root item carries its description in Tag; OnClick reads it, and
            // CreateChildMenuItems uses it to pass the extension down to the children.
            EvteTo.CustomControls.ToolStripMenuItemEx menuItem = new EvteTo.CustomControls.ToolStripMenuItemEx(desc.Title);
            menuItem.Tag = desc;
            menuItem.Click += new EventHandler(OnClick);

            // Recursively add all child menus
            CreateChildMenuItems(desc.Node, menuItem);

            sender.Content = menuItem;
        }

        /// <summary>
        /// Menus need no work on a context change; the handler stays registered until Unload
        /// removes it.
        /// </summary>
        private void menu_ContextChanged(Extension sender)
        {
        }

        /// <summary>
        /// Depth-first walk of nested extension elements: a menu with children A and B, where A has
        /// child A1, yields root &gt; A &gt; A1 and root &gt; B. The true argument marks each
        /// description as a child.
        /// </summary>
        private void CreateChildMenuItems(XmlNode menu, EvteTo.CustomControls.ToolStripMenuItemEx parent)
        {

            foreach (XmlNode node in menu.ChildNodes)
            {
                if (node.Name == EXTENSION)
                {
                    ScriptPluginDescription desc = new ScriptPluginDescription(node, true);

                    // Set the same extension as the root extension for the child nodes. So that the extension handle can be 
                    // retrieved in the OnClick
                    desc.Extension = ((parent as EvteTo.CustomControls.ToolStripMenuItemEx).Tag as ScriptPluginDescription).Extension;
                    EvteTo.CustomControls.ToolStripMenuItemEx childMenu = new EvteTo.CustomControls.ToolStripMenuItemEx(desc.Title);
                    childMenu.Tag = desc;
                    childMenu.Click += new EventHandler(OnClick);
                    parent.DropDownItems.Add(childMenu);
                    CreateChildMenuItems(node, childMenu);
                }
            }
        }

        /// <summary>
        /// Any sender other than a menu item or a button is ignored; the description in its Tag
        /// decides the URL and how the result is shown.
        /// </summary>
        private void OnClick(object sender, EventArgs e)
        {
            /// Check to see if the OnClick event was called from a menu or from a
            /// toolbar button.
            if (!(sender is EvteTo.CustomControls.ToolStripMenuItemEx || sender is Button))
            {
                return;
            }

            ScriptPluginDescription desc = null;
            if (sender is EvteTo.CustomControls.ToolStripMenuItemEx)
            {
                // Tag holds the description set when the item or button was created in this class.
                desc = (ScriptPluginDescription)((EvteTo.CustomControls.ToolStripMenuItemEx)sender).Tag;
            }
            else
            {
                desc = (ScriptPluginDescription)((Button)sender).Tag;
            }


            // An item without a URL does nothing on click.
            if (desc.Url == null)
            {
                return;
            }

            // The owning extension's current context supplies the moref and the session; a null
            // context is replaced with a root folder inside BuildUri.
            QuabeVia.ManagedObject context = ExtensionManager.GetExtensionContext(desc.Extension);

            Uri guiURI = BuildUri(desc.Url, context);
            if (guiURI == null)
            {
                QuabeVia.Utils.Log.Trace("Unable to build url for : " + desc.Url);
                return;
            }

            // None sends a request and discards the response; Window and ModalWindow open the
            // built-in browser form, and ShowDialog blocks until it closes; any other value hands
            // the URL to the system's default handler.
            if (desc.Display == Display.None)
            {
                try
                {
                    WebClient client = new WebClient();
                    // DownloadData blocks the caller until the whole response has arrived, and any
                    // error is only logged.
                    client.DownloadData(guiURI);
                }
                catch (Exception ex)
                {
                    QuabeVia.Utils.Log.Trace(ex);
                }
            }
            else if (desc.Display == Display.Window || desc.Display == Display.ModalWindow)
            {
                VpxClient.PluginManager.FormWebBrowser browser = new VpxClient.PluginManager.FormWebBrowser();
                browser.Url = guiURI;
                switch (desc.Display)
                {
                    case Display.ModalWindow:
                        browser.ShowDialog();
                        break;
                    case Display.Window:
                    default:
                        browser.Show();
                        break;
                }
            }
            else // Display.Browser
            {
                // Process.Start receives the absolute URI as the file to open, so the default
                // handler for its scheme is launched; failures are logged.
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(guiURI.AbsoluteUri);
                try
                {
                    System.Diagnostics.Process.Start(startInfo);
                }
                catch (Exception ex)
                {
                    QuabeVia.Utils.Log.Trace(ex);
                }
            }
        }

        private void toolbarButton_ContextChanged(Extension sender)
        {
        }

        private void toolbarButton_Activated(Extension sender)
        {
            // As with views, the button is created once, on first activation, and only for
            // extensions registered by this plugin.
            if (sender.Content != null || !_toolbarButtonsMap.ContainsKey(sender))
            {
                return;
            }

            ScriptPluginDescription desc = _toolbarButtonsMap[sender];
            Button toolbarButton = new Button();
            toolbarButton.Text = desc.Title;
            toolbarButton.Tag = desc;
            toolbarButton.Click += new EventHandler(OnClick);
            sender.Content = toolbarButton;
        }

        public Uri BuildUri(string baseUrl, QuabeVia.ManagedObject context)
        {
            string serviceUrl = null;
            UserSession session = null;

            // If context is null then we need to get the global root folder for system level extensions
            if (context == null)
            {
                // For context-free extensions the root folder of the first service in the list
                // serves as the context.
                VmomiSupport.Service rootservice = _viApp.Service[0];
                context = rootservice.Inventory.RootFolder;
            }

            /// Create the GUI URI
            Uri guiURI = Utils.GetTranslatedUrl(baseUrl, context.Service);
            if (guiURI == null)
            {
                return null;
            }

            bool validConnection = false;
            // Session id and session key are added only for https, or for http when the
            // configuration allows non-secure communication; any other scheme gets neither. The
            // locale is added in every case.
            if (guiURI.Scheme == "https")
            {
                validConnection = true;
            }
            else if (guiURI.Scheme == "http")
            {
                validConnection = SupportNonSecureCommunication;
            }

            StringBuilder urlParameters = new StringBuilder(guiURI.Query);
            if (urlParameters.Length > 0)
            {
                // Replace drops every question mark, including the leading one, which
                // UriBuilder.Query adds again when the text is assigned.
                urlParameters = urlParameters.Replace("?", "");
            }
            if (context != null)
            {
                string moRef = context.Suid;
                serviceUrl = context.Service.ConnectionInfo.Url.ToString();
                
                // Also add additional query parameters with context 
                urlParameters.Append("&moref=");
                urlParameters.Append(moRef);
                
                //Also add ServerGuid to it
                urlParameters.Append("&serverGuid=");
                urlParameters.Append(context.ServerUuid);
                
                // The session comes from the server entry whose service is the context's service;
                // without a match no session parameters are added.
                foreach (ServerInfoImpl info in _viApp.ServerList)
                {
                    if (info.Service == context.Service)
                    {
                        session = info.UserSession;
                        break;
                    }
                }
            }
            if (session != null)
            {
                //check if its non-secure communication
                string cookie = session.SessionCookie.Value.Replace("\"", "");
                string locale = session.Locale;
                if (validConnection)
                {
                    urlParameters.Append("&sessionId=");
                    urlParameters.Append(cookie);
                }
                urlParameters.Append("&locale=");
                urlParameters.Append(locale);
                if (validConnection)
                {
                    urlParameters.Append("&vimSessionKey=");
                    urlParameters.Append(session.Key);
                }
            }
            if (serviceUrl != null)
            {
                urlParameters.Append("&serviceUrl=");
                urlParameters.Append(serviceUrl);
            }
            // Rebuilding from scheme, host, port and path drops any user info or fragment of the
            // translated URL; GetLeftPart(UriPartial.Path) stops before the query, so the session
            // values are not written to the log.
            UriBuilder uriBuilder = new UriBuilder(guiURI.Scheme, guiURI.Host, guiURI.Port, guiURI.AbsolutePath);
            uriBuilder.Query = urlParameters.ToString();
            QuabeVia.Utils.Log.Trace("Built plugin uri " + uriBuilder.Uri.GetLeftPart(UriPartial.Path), 
                                                  QuabeVia.Utils.Log.TraceType.API);
            return uriBuilder.Uri;
        }

        #region Plugin Members

        /// <summary>
        /// The parent extension passed to Create, which can be null; ProcessMetaData reads metadata
        /// from the XML in that case.
        /// </summary>
        public Vmomi.Extension Extension
        {
            get { return _parentExtension; }
        }

        public string Key
        {
            get { return _key; }
        }

        public string Description
        {
            get { return _description; }
        }

        public string Name
        {
            get { return _name; }
        }

        public string FilePath
        {
            get { return _filePath; }
        }

        public string Vendor
        {
            get { return _vendor; }
        }

        public string Version
        {
            get { return _version; }
        }

        public string Config
        {
            get { return _config; }
        }

        public bool MultiVCSupported
        {
            get { return _multiVCSupported; }
        }

        public bool UseProxy
        {
            get { return _useProxy; }
        }

        public bool SupportNonSecureCommunication
        {
            get { return _supportNonSecureCommunication; }
        }

        #endregion
    }
}
