/*
 * Drives the event and task details pane. Each time the view navigates, the controller clears its
 * state and inspects the view's active event and task. An event whose type ID starts with "vprob."
 * or "esx." gets an assistance link that opens a support web page. Other events and all tasks are
 * turned into an error stack, which is shown in the view and can back a link to an assistance
 * page. Separately, the event's catalog long description, if present, is kept as XML. Clicking the
 * description control has EventDetailsPage parse it into a template tree alongside the event's own
 * properties.
 */
namespace VpxClient.RAS
{
   using System;
   using System.Diagnostics;
   using System.Windows.Forms;
   using System.Xml;
   using VirtualInfrastructure = global::QuabeVia;
   using EvteTo.Vim.Client.Common.Localization;
   using VpxClientCommon.RAS;
   using VpxClientCommon.Util;
   using VpxClientCommon.VISupport;
   using VpxClientCommon.Util.HtmlTemplate;
   using EvteTo.CustomControls;

   /// <summary>
   /// Controller for Event details screen.
   /// </summary>
   internal class DetailsTaskViewController : IDisposable
   {
      private const string VPROB_PREFIX = "vprob.";
      private const string ESX_PREFIX = "esx.";

      /// <summary>
      /// URL to redirect to support queries.
      /// Params: event type ID, language.
      /// </summary>
      private const string VPROB_URL = "http://support.example/esx/support/ask/index.php?eventtype={0}&language={1}";
      /// <summary>
      /// Unlike the prefixes and URL above, these two item names and the constant below them are
      /// not read anywhere in this class.
      /// </summary>
      private const string TASK_DETAIL_ITEM = "TaskDetailItem";
      private const string ERROR_DETAIL_ITEM = "ErrorDetailItem";
      private const string VIM_EVENT = "vim.event.";
      private static bool _enableTestData;

      // view
      private DetailsTaskView _detailsView;

      // State data.
      private Vmomi.Event.Event _activeEvent;
      /// <summary>
      /// Only one of these two is normally set. The event is written by HandleShowEvent and the
      /// task by HandleShowTask, and Reset clears both on every navigation.
      /// </summary>
      private Vmomi.TaskInfo _activeTask;

      // Serves as a flag to indicate if the assistance page should be used.
      // This page does not consist of a general error stack, only for a list of specific
      // event / task type IDs.
      private string _activeEventTypeId;

      /// <summary>
      /// These are rebuilt for each navigation. The two pages are created lazily on the first click
      /// and then reused until Reset drops them.
      /// </summary>
      private ErrorStack _errorStack;
      private AskEvteToPage _askEvteToPage;
      private EventDetailsPage _eventDetailsPage;
      /// <summary>
      /// This holds the catalog long description for the active event, or null when the catalog has
      /// none. ShowLongDescription treats null as "not found".
      /// </summary>
      private string _xmlEventDesc;

      // tooltip cache.
      private ToolTipEx _askEvteToToolTip;

      #region Constructor & Destructor

      public DetailsTaskViewController(DetailsTaskView detailsView)
      {
         if (detailsView == null)
         {
            throw new ArgumentNullException("detailsView");
         }

         // The view must be stored before InitHooks, because InitHooks subscribes to the view's
         // events.
         _detailsView = detailsView;
         InitHooks();
      }

      /// <summary>
      /// Reset hides both the link and the description control, so each navigation starts blank.
      /// The tooltip object itself is kept and only its text is cleared, so a later HandleMessages
      /// can reuse it.
      /// </summary>
      private void Reset()
      {
         _activeEvent = null;
         _activeTask = null;
         _activeEventTypeId = null;
         _errorStack = null;
         _detailsView.AssistanceLink.Visible = false;
         _detailsView.EventLongDesc.Visible = false;
         _askEvteToPage = null;
         _eventDetailsPage = null;
         _xmlEventDesc = null;
         if (_askEvteToToolTip != null)
         {
            _askEvteToToolTip.SetToolTip(_detailsView.AssistanceLink, string.Empty);
         }
      }

      #endregion

      #region VI Service Helpers

      private VmomiSupport.Service VIService
      {
         get
         {
            if (_detailsView.VimContext == null)
            {
               return null;
            }
            return _detailsView.VimContext.Service;
         }
      }

      /// <summary>
      /// This cast throws when VIService is null. Callers reach it only through paths where a
      /// context is expected.
      /// </summary>
      private VirtualInfrastructure.CatalogManager2 CatalogManager
      {
         get
         {
            return (VirtualInfrastructure.CatalogManager2)VIService.CatalogManager;
         }
      }

      private VirtualInfrastructure.Utils.Diagnostics VIDebug
      {
         get
         {
            // if there's no VI Service yet, return a safe Unknown Diagnostics object
            if (VIService == null)
            {
               return VirtualInfrastructure.Utils.Diagnostics.Unknown;
            }
            return VIService.VIDebug;
         }
      }

      private VirtualInfrastructure.Utils.Logger VILog
      {
         get
         {
            // if there's no VI Service yet, return a safe Unknown Logger object
            if (VIService == null)
            {
               return VirtualInfrastructure.Utils.Logger.Unknown;
            }
            return VIService.Log;
         }
      }

      #endregion VI Services

      #region Connection related code

      private void InitHooks()
      {
         // The handler is removed before it is added. Delegates to the same method on the same
         // instance compare equal, so the removal drops any earlier subscription and the handler
         // fires once per navigation even if this runs again.
         _detailsView.NavigateEvent -= new DetailsTaskView.NavigateHandler(OnNavigate);
         _detailsView.NavigateEvent += new DetailsTaskView.NavigateHandler(OnNavigate);

         _detailsView.AssistanceLink.LinkClicked -= new LinkLabelLinkClickedEventHandler(AssistanceLink_LinkClicked);
         _detailsView.AssistanceLink.LinkClicked += new LinkLabelLinkClickedEventHandler(AssistanceLink_LinkClicked);
      }

      #endregion

      private string LocaleName
      {
         get
         {
            return I18N.GetLocale().Name;
         }
      }

      /// <summary>
      /// The view may have moved to another event since this controller last rebuilt its state. In
      /// that case the click is ignored rather than acted on with stale data.
      /// </summary>
      private void AssistanceLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Ignore this click if invalid.
         if (_activeEvent != _detailsView.ActiveEvent)
         {
            return;
         }

         // A null type ID means no vprob/esx link was chosen, so the link stands for the
         // assistance page built from the error stack.
         if (_activeEventTypeId == null)
         {
            // assistance page
            if (_askEvteToPage == null)
            {
               _askEvteToPage = new AskEvteToPage(_detailsView.VimContext.Service, VILog);

               // The event takes precedence over the task. If neither is set, the half-built page
               // is discarded and nothing is shown.
               if (_activeEvent != null)
               {
                  _askEvteToPage.AddEventData(_activeEvent);
               }
               else if (_activeTask != null)
               {
                  _askEvteToPage.AddTaskData(_activeTask);
               }
               else
               {
                  _askEvteToPage = null;
                  VIDebug.Assert(false, "No active task or event");
                  return;
               }

               // pass any error stacks.
               _askEvteToPage.AddErrorDetail(_errorStack);
            }
            _askEvteToPage.Show();
            return;
         }

         // The format call puts the event type ID into the first placeholder and the current UI
         // locale name, such as "en-US", into the second.
         string url = string.Format(VPROB_URL, _activeEventTypeId, LocaleName);
         VirtualInfrastructure.Utils.Log.Trace(string.Format("Ask Support Clicked: {0}", url));
         Dialogs.ShowWebPage(url);
      }

      /// <summary>
      /// Reset runs first so nothing from the previous selection survives. If both an event and a
      /// task are active, the task is handled second, and its error stack replaces any the event
      /// produced.
      /// </summary>
      private void OnNavigate()
      {
         Reset();
         if (_detailsView.ActiveEvent != null)
         {
            HandleShowEvent(_detailsView.ActiveEvent);
         }
         if (_detailsView.ActiveTask != null)
         {
            HandleShowTask(_detailsView.ActiveTask);
         }
      }

      #region IDisposable Interface

      /// <summary>
      /// The tooltip is disposed first and the view reference cleared last. A second Dispose call
      /// therefore finds both null and returns without doing anything.
      /// </summary>
      public void Dispose()
      {
         if (_askEvteToToolTip != null)
         {
            _askEvteToToolTip.Dispose();
            _askEvteToToolTip = null;
         }

         if (_detailsView == null)
         {
            return;
         }
         _detailsView.NavigateEvent -= new DetailsTaskView.NavigateHandler(OnNavigate);
         _detailsView.AssistanceLink.LinkClicked -= new LinkLabelLinkClickedEventHandler(AssistanceLink_LinkClicked);
         _detailsView.EventLongDesc.Click -= EventLongDesc_Click;
         _detailsView = null;
      }

      #endregion

      #region Event/Task Message Handling

      /// <summary>
      /// The null check comes after the assignment, so a null event still clears _activeEvent.
      /// </summary>
      private void HandleShowEvent(Vmomi.Event.Event evt)
      {
         _activeEvent = evt;
         if (_activeEvent == null)
         {
            return;
         }

         Vmomi.Event.EventEx eventEx = evt as Vmomi.Event.EventEx;
         string eventTypeId = null;
         if (eventEx != null)
         {
            eventTypeId = eventEx.EventTypeId;
         }

         // An EventEx whose type ID lacks both prefixes gets neither a link nor error messages;
         // only its long description is looked up. Events without a type ID fall through to the
         // error-stack path.
         if (!String.IsNullOrEmpty(eventTypeId))
         {
            // If this is a Vprob or "esx.*", we can supply an assistance link.
            if (eventTypeId.StartsWith(VPROB_PREFIX) || 
                eventTypeId.StartsWith(ESX_PREFIX))
            {
               _activeEventTypeId = eventTypeId;
               _detailsView.AssistanceLink.Text = RASStrings.DetailsTaskView_AskEvteTo;
               _detailsView.AssistanceLink.Visible = true;
            }
         }
         else
         {
            HandleMessages(evt);
         }

         // The long description is looked up whichever branch ran above. The click handler is
         // re-attached the same way as in InitHooks, so it fires only once.
         _xmlEventDesc = GetEventXml(VIService, _activeEvent);
         if (!String.IsNullOrEmpty(_xmlEventDesc))
         {
            _detailsView.EventLongDesc.Visible = true;
            _detailsView.EventLongDesc.Click -= EventLongDesc_Click;
            _detailsView.EventLongDesc.Click += EventLongDesc_Click;
         }
      }

      /// <summary>
      /// Accepts an Event/Event type and returns string of the XML from the event DB
      /// </summary>
      /// <param name="s"></param>
      /// <param name="e"></param>
      public static string GetEventXml(VmomiSupport.Service s, Vmomi.Event.Event e)
      {
         if (s == null || e == null)
         {
            return null;
         }

         Vmomi.Event.EventEx eventEx = e as Vmomi.Event.EventEx;
         if (eventEx != null)
         {
            return GetEventXml(s, eventEx.EventTypeId);
         }
         else
         {
            return GetEventXml(s, e.GetType());
         }
      }

      public static string GetEventXml(VmomiSupport.Service s, System.Type eventType)
      {
         if (s == null || eventType == null)
         {
            return null;
         }

         // For example, a VMODL name of "vim.event.SomeEvent" is trimmed to "SomeEvent" before the
         // catalog key is built.
         string eventVmodlTypeId = s.TypeDomainConverter.ToVmodlTypeName(eventType);

         if (eventVmodlTypeId.StartsWith(VIM_EVENT))
         {
            eventVmodlTypeId = eventVmodlTypeId.Substring(VIM_EVENT.Length);
         }
         return GetEventXml(s, eventVmodlTypeId);
      }


      /// <summary>
      /// The lookup only works with a catalog of type CatalogManager2; any other catalog returns
      /// null. The key is the type ID plus ".longDescription", so "SomeEvent" becomes
      /// "SomeEvent.longDescription". A null result means the key is missing.
      /// </summary>
      private static string GetEventXml(VmomiSupport.Service s, string eventTypeId)
      {
         if (s == null || eventTypeId == null)
         {
            return null;
         }

         VirtualInfrastructure.CatalogManager2 catalog = s.CatalogManager as VirtualInfrastructure.CatalogManager2;
         if (catalog == null)
         {
            return null;
         }

         // Look up the long description XML
         string xmlEventDesc = null;
         string longDescKey = String.Format("{0}.longDescription", eventTypeId);

         if (catalog.HasKey(longDescKey))
         {
            // If it exists, show in the EventDetailReport
            xmlEventDesc = catalog.LocalizedMessageFor( longDescKey, null );
         }
         return xmlEventDesc;
      }

      private void EventLongDesc_Click(object sender, EventArgs e)
      {
         ShowLongDescription();
      }

      private void ShowLongDescription()
      {
         if (_xmlEventDesc == null)
         {
            Dialogs.ShowError(RASStrings.EventLongDescription_NotFound);
            return;
         }

         // The page takes the event's WSDL type name as its ID, which later becomes its FileID
         // when saved.
         if (_eventDetailsPage == null)
         {
            string eventId = VIService.TypeDomainConverter.ToWsdlTypeName( _activeEvent.GetType() );
            _eventDetailsPage = new EventDetailsPage(VIService, VILog);
            _eventDetailsPage.Populate(eventId, _xmlEventDesc, _activeEvent);
         }
         _eventDetailsPage.Show();
      }

      private void HandleShowTask(Vmomi.TaskInfo ti)
      {
         _activeTask = ti;
         HandleMessages(ti);
      }

      /// <summary>
      /// ToErrorStack receives either an event or a TaskInfo. The link is offered only when the
      /// resulting stack holds messages.
      /// </summary>
      private void HandleMessages(object obj)
      {
         _errorStack = ErrorStack.ToErrorStack(VIService, obj);
         ShowMessages();
         bool haveMessages = _errorStack != null && _errorStack.HasMessages;

         // skip the assistance link for Task Events, in favor of "View Task"
         if (_activeEvent != null && _activeEvent is Vmomi.Event.TaskEvent)
         {
            haveMessages = false;
         }

         if (haveMessages)
         {
            _detailsView.AssistanceLink.Text = RASStrings.DetailsTaskView_SubmitToEvteTo;
            _detailsView.AssistanceLink.Visible = true;

            // The tooltip is created once and reused across navigations. Its delays are in
            // milliseconds: a 1 s initial delay, 0.5 s between tips and 20 s visible.
            if (_askEvteToToolTip == null)
            {
               _askEvteToToolTip = new ToolTipEx();
               _askEvteToToolTip.AutomaticDelay = 1000;
               _askEvteToToolTip.ReshowDelay = 500;
               _askEvteToToolTip.AutoPopDelay = 20000;
            }
            _askEvteToToolTip.SetToolTip(_detailsView.AssistanceLink, AskEvteToPage.AskEvteToToolTipText);
         }
      }

      private void ShowMessages()
      {
         if (_errorStack == null)
         {
            return;
         }

         // The false argument is passed straight to GetFullText, and the returned text replaces
         // what the view was showing.
         _detailsView.DisplayErrorStack(_errorStack.GetFullText(false));
      }

      public static void AddFakeMessage(Vmomi.TaskInfo info)
      {
      }

      public static bool EnableTestData
      {
         get
         {
            return _enableTestData;
         }
         set
         {
            _enableTestData = value;
         }
      }

      private static Vmomi.LocalizableMessageArray GetFakeMessages(VmomiSupport.Service s, Vmomi.TaskInfo task, Vmomi.Event.Event e)
      {
         return null;
      }

      #endregion
   } // End class DetailsTaskViewController


   public class EventDetailsPage : TemplatePage
   {
      private string _eventId;

      public EventDetailsPage(VmomiSupport.Service service, VirtualInfrastructure.Utils.Logger logger)
         : base(RASStrings.EventDetailsTemplate, service, logger)
      {

      }

      /// <summary>
      /// LoadXml throws XmlException on malformed text, so the description must be well-formed XML
      /// with a single root element. The event properties are added first, then the XML tree below
      /// the template's root group.
      /// </summary>
      public void Populate(string eventId, string xmlEventDesc, Vmomi.Event.Event e)
      {
         _eventId = eventId;

         // Read the xml as a DOM object
         XmlDocument xmlDoc = new XmlDocument();
         xmlDoc.LoadXml(xmlEventDesc);
         XmlNode rootNode = xmlDoc.DocumentElement;

         // Add all of the Event properties
         AddEventData(e);
         AddNode( this.Template.RootGroupItem, rootNode );
      }

      private void AddEventData(Vmomi.Event.Event e)
      {
         EventHelper.EventCategoryResult eventCategoryResult = EventHelper.GetEventCategory(this.Service, e);
         string description = e.FullFormattedMessage;

         // If it's a task event, show the full task description.
         Vmomi.Event.TaskEvent taskEvent = e as Vmomi.Event.TaskEvent;
         if (taskEvent != null)
         {
            // For task events, the task's own description replaces the formatted message under
            // "eventMessage".
            description = EventHelper.GetTaskDescription(taskEvent.Info);
         }

         Template.AddValue("eventMessage", description);
         Template.AddValue("type", eventCategoryResult.Label);
         // An empty or missing user name leaves the "userName" value unset instead of adding a
         // blank one.
         if (true == !string.IsNullOrEmpty(e.UserName))
         {
            Template.AddValue("userName", e.UserName);
         }
         Template.AddValue("createdTime", e.CreatedTime.ToString());
      }

      /// <summary>
      /// Each child node is handled according to its content. An element named "description" stores
      /// its whole inner text. A node with a non-empty Value is a leaf, and text nodes are stored
      /// under "Text". An element with no value becomes a child group and is walked recursively.
      /// For example,
      /// &lt;root&gt;&lt;description&gt;A&lt;/description&gt;&lt;cause&gt;&lt;action&gt;B&lt;/action&gt;&lt;/cause&gt;&lt;/root&gt;
      /// gives description=A at the top, plus a "cause" group holding an "action" group with
      /// Text=B.
      /// </summary>
      private void AddNode(GroupItem groupItem, XmlNode node)
      {
         foreach (XmlNode child in node.ChildNodes)
         {
            string title = child.Name;
            string text = child.Value;
            if (title == "description")
            {
               text = child.InnerText;
               groupItem[title] = text;
            }
            else if (false == string.IsNullOrEmpty(text))
            {
               // This is a leaf item in the tree, it only has a value

               if ( child.NodeType == XmlNodeType.Text )
               {
                  title = "Text";
               }

               groupItem[title] = text;
            }
            else
            {
               // This is a parent node in the tree, it only has child nodes
               GroupItem nextGroupItem = groupItem.AddChild(title) as GroupItem;
               AddNode(nextGroupItem, child);
            }
         }
      }

      /// <summary>
      /// The saved copy of the page needs ResourcePath to find its stylesheets, so it is set just
      /// before display.
      /// </summary>
      protected override void BeforeDisplay()
      {
         // This is used within the saved template, which needs to find the stylesheets
         Template.AddValue("ResourcePath", DefaultResourcePath);
      }

      protected override string FileNamePrefix
      {
         get
         {
            return "EventDetails";
         }
      }

      /// <summary>
      /// The saved file name is built from the event's WSDL type name passed to Populate.
      /// </summary>
      protected override string FileID
      {
         get
         {
            return _eventId;
         }
      }

      /// <summary>
      /// After the base resources are saved, the events button image is written as event.png into
      /// the same folder.
      /// </summary>
      protected override void OnSaveResources(string destPath)
      {
         base.OnSaveResources(destPath);
         VpxClient.Common.Localization.Resource.GetImage("buttons/events").Save(System.IO.Path.Combine(destPath, "event.png"));
      }
   }
}
