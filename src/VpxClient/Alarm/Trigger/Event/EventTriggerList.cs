/*
 * Backs an editable list of event alarm triggers, one EventAlarmExpression per row, with columns
 * for the event, the status and a link that opens a condition editor. SetEventDetails sorts the
 * server's event details into one list per MonitorObjectType, and the MonitorObjectType setter
 * picks which list feeds the event column's choices. Rows and edits look up their event by type id
 * or type in that active list. New events typed in by the user are added to the active data list
 * and description list at the same index. Service must be set before SetEventDetails, and event
 * data must be loaded before rows are added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using EvteTo.CustomControls;
using EvteTo.CustomControls.Util;
using Vmomi.Alarm;
using Vmomi.Event;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClientCommon;
using VpxClientCommon.Util;

namespace VpxClient.Alarm.Trigger.Event {
  public class EventTriggerList : ListViewData {
    private const int EVENT_COLUMN_INDEX = 0;
    private const int CONDITION_COLUMN_INDEX = 2;
    private const int STATUS_COLUMN_INDEX = 1;
    private const string EVENT_KEY = "event";
    private const string CONDITION_KEY = "condition";
    private const string STATUS_KEY = "status";
    /// <summary>
    /// Read from resources once in the constructor and used as both the cell text and the link text
    /// of the condition column.
    /// </summary>
    private readonly string ADVANCED_BUTTON_TEXT;
    private bool mReadOnly;
    /// <summary>
    /// Holds the shown names of the active event list, with entry i naming mEventDataList[i]; rows
    /// use its indexes to pick their event.
    /// </summary>
    private StringCollection mEventDescriptionList;
    /// <summary>
    /// Refers to one of the lists in mEventDataDictionary, not a copy, so events inserted here also
    /// stay in the dictionary for that object type.
    /// </summary>
    private List<EventData> mEventDataList;
    /// <summary>
    /// Set while an argument lookup is running so that extra link clicks are ignored until the
    /// server callback clears it.
    /// </summary>
    private bool mRetrieveArgumentsStarted = false;

    /// <summary>
    /// Has one entry for each MonitorObjectType value from construction on, so lookups by any enum
    /// value find a list.
    /// </summary>
    private Dictionary<MonitorObjectType, List<EventData>> mEventDataDictionary;
    private MonitorObjectType mMonitorObjectType;

    /// <summary>
    /// Setting this replaces mEventDataList and rebuilds mEventDescriptionList from it, so rows
    /// added later pick from the new object type's events.
    /// </summary>
    public MonitorObjectType MonitorObjectType {
      set {
        mMonitorObjectType = value;
        SetEventDataAndDescriptionList(mMonitorObjectType);
      }
    }

    private ToolStripMenuItemEx mMenuItemAddTrigger;
    public ToolStripMenuItemEx MenuItemAddTrigger {
      get {
        return mMenuItemAddTrigger;
      }
    }

    private ToolStripMenuItemEx mMenuItemRemove;
    public ToolStripMenuItemEx MenuItemRemove {
      get {
        return mMenuItemRemove;
      }
    }

    /// <summary>
    /// Both lists stay null until SetEventDataAndDescriptionList runs through the MonitorObjectType
    /// setter or SetEventDetails; the lookup helpers assert this.
    /// </summary>
    public bool EventsDataInitialized {
      get {
        return mEventDescriptionList != null && mEventDataList != null;
      }
    }

    private VmomiSupport.Service mService;
    public VmomiSupport.Service Service {
      set {
        mService = value;
      }
    }

    public EventTriggerList() {
      InitializeMenuItems();
      InitializeEventDictionary();
      ADVANCED_BUTTON_TEXT = Resource.GetString("Alarm.EventTriggerList.AdvancedLinkButton.Text");
    }

    /// <summary>
    /// Needs loaded, non-empty event data, because the default expression takes the first event of
    /// the active list.
    /// </summary>
    public ListViewItem AddDefaultItem() {
      EventAlarmExpression eventAlarmExpression = CreateDefaultEventAlarmExpression();
      return AddItem(eventAlarmExpression, null);
    }

    /// <summary>
    /// Turns off sub-item editing and every column's edit flag; the context menus and DoDelete also
    /// check mReadOnly and do nothing.
    /// </summary>
    public void SetReadOnly() {
      mReadOnly = true;
      EnableSubitemSelection = false;

      foreach (ColumnHeaderEx column in Columns) {
        column.CanEdit = false;
      }
    }

    /// <summary>
    /// Details with a null Key are skipped. For extended events the type id is the part of
    /// FullFormat before the first pipe; for example "a.b|Text" gives "a.b", and a FullFormat
    /// without a pipe is used whole.
    /// </summary>
    public void SetEventDetails(EventDescription.EventDetailArray eventDetails) {
      if (eventDetails == null) {
        return;
      }

      foreach (EventDescription.EventDetail eventDetail in eventDetails) {
        string eventTypeId = null;
        if (eventDetail.Key != null) {
          if (eventDetail.Key == typeof(Vmomi.Event.ExtendedEvent) ||
            eventDetail.Key == typeof(Vmomi.Event.EventEx)) {
            if (eventDetail.FullFormat.IndexOf("|") != -1) {
              eventTypeId = eventDetail.FullFormat.Substring(0, eventDetail.FullFormat.IndexOf("|"));
            } else {
              eventTypeId = eventDetail.FullFormat;
            }
          }

          // Initializing.
          EventData eventData = new EventData();
          eventData.EventTypeId = eventTypeId;
          eventData.EventType = eventDetail.Key;
          string evtDescription;
          // The shown name falls back from the description to the type id and then to the type's
          // name, so an entry is never left without a name.
          if (!string.IsNullOrEmpty(eventDetail.Description)) {
            evtDescription = eventDetail.Description;
          } else if (!string.IsNullOrEmpty(eventTypeId)) {
            evtDescription = eventTypeId;
          } else {
            evtDescription = eventDetail.Key.Name;
          }
          eventData.EventDescription = evtDescription;

          // Grabbing the monitor object type into which this event belongs.
          MonitorObjectType monitorObjectType;
          // Events without a type id are classified by their type's VMODL name, which needs
          // mService. If the name is not in the classification table, TryGetValue leaves the
          // enum's default value, so the event goes to that type's list.
          if (eventTypeId == null) {
            string eventVmodlTypeName = mService.TypeDomainConverter.ToVmodlTypeName(eventDetail.Key);
            EventClassification.EventDictionary.TryGetValue(eventVmodlTypeName, out monitorObjectType);
          } else {
            EventClassification.EventDictionary.TryGetValue(eventTypeId, out monitorObjectType);
          }

          // Adding it to its monitor object type list.
          mEventDataDictionary[monitorObjectType].Add(eventData);
        }
      }

      // Sorting by description keeps each list in name order before the active description list is
      // rebuilt from it.
      foreach (MonitorObjectType monitorObjectType in Enum.GetValues(typeof(MonitorObjectType))) {
        mEventDataDictionary[monitorObjectType].Sort();
      }

      SetEventDataAndDescriptionList(mMonitorObjectType);
    }

    public override void DoContextMenu(ListViewItem item, Point pt) {
      if (mReadOnly) {
        return;
      }
      ArrayList selection = GetSelection();
      // This menu only opens when something is selected; DoDefaultContextMenu covers the case with
      // no selection.
      if (selection != null) {
        ContextMenuStripEx menuStrip = new ContextMenuStripEx();
        menuStrip.Items.AddRange(new ToolStripMenuItemEx[] { mMenuItemAddTrigger, mMenuItemRemove });
        AddClipboardContextMenu(menuStrip, null, true, false);
        // The point is converted to client coordinates here, while the default menu uses the point
        // as given.
        menuStrip.Show(this, Helper.PointToClient(this, pt));
      }
    }

    public override void DoDefaultContextMenu(Point pt) {
      if (mReadOnly) {
        return;
      }
      ArrayList selection = GetSelection();
      if (selection == null) {
        ContextMenuStripEx menuStrip = new ContextMenuStripEx();
        menuStrip.Items.AddRange(new ToolStripMenuItemEx[] { mMenuItemAddTrigger });
        menuStrip.Show(this, pt);
      }
    }

    public override bool AddSubItems(ListViewItem item, Object obj) {
      TextObject text;
      // Each row's ItemInfo tag carries the EventAlarmExpression that the row edits.
      EventAlarmExpression eventAlarmExpression = (EventAlarmExpression) ((ItemInfo) item.Tag).Tag;

      // Adding the Event Description sub-item
      int eventIndex = GetEventIndex(eventAlarmExpression);
      // When the expression's event is not in the active list, it is added as a custom event named
      // by its type id, or by its type name when the id is null or empty.
      if (eventIndex == -1) {
        string evtDescription;
        if (eventAlarmExpression.EventTypeId != null && eventAlarmExpression.EventTypeId != string.Empty) {
          evtDescription = eventAlarmExpression.EventTypeId;
        } else {
          evtDescription = eventAlarmExpression.EventType.Name;
        }
        
        EventData eventData = new EventData();
        eventData.EventTypeId = eventAlarmExpression.EventTypeId;
        eventData.EventType = eventAlarmExpression.EventType;
        eventData.CustomDefinedEvent = true;
        eventData.EventDescription = evtDescription;

        StringA.Insert(mEventDescriptionList, evtDescription, false);
        // The index is looked up after the insert so that the data entry goes in at the same place
        // as its name, keeping both lists aligned.
        eventIndex = mEventDescriptionList.IndexOf(evtDescription);
        mEventDataList.Insert(eventIndex, eventData);
      }
      AddTextSubItem(item, mEventDescriptionList, eventIndex, EVENT_KEY, EVENT_COLUMN_INDEX);

      // Adding the Status sub-item
      int statusIndex = AlarmHelper.GetAlarmStatusIndex(eventAlarmExpression.Status);
      text = AddTextSubItem(item, AlarmHelper.AlarmStatusList, statusIndex, STATUS_KEY, STATUS_COLUMN_INDEX);

      // Adding the Advanced's link button
      text = AddTextSubItem(item, CONDITION_KEY, CONDITION_COLUMN_INDEX, ADVANCED_BUTTON_TEXT);
      text.LinkLabelText = ADVANCED_BUTTON_TEXT;
      text.LinkLabelClicked += OnAdvancedLinkLabelClicked;
      text.Disabled = mReadOnly;
      // The condition cell shows an image only when the expression has at least one comparison.
      ShowImage(eventAlarmExpression.Comparisons != null && eventAlarmExpression.Comparisons.Count > 0, text);
      return true;
    }

    public override bool OnEndEdit(ListViewItem item, string text, object tag) {
      EventAlarmExpression eventAlarmExpression = (EventAlarmExpression)((ItemInfo)item.Tag).Tag;
      // For the event column, the typed or picked text is looked up in the cell's choices; text
      // not found there becomes a new custom event of type EventEx whose id and name are both the
      // text.
      if ((string)tag == EVENT_KEY) {
        TextObject eventText = GetObject(item.SubItems[EVENT_COLUMN_INDEX]) as TextObject;
        int eventIndex = Helper.IndexOf(eventText.TextList, text);

        // Check to see if this is the first time this event is added to the list.
        if (eventIndex == -1) {
          StringA.Insert(eventText.TextList, text, false);
          eventIndex = eventText.TextList.IndexOf(text);

          EventData eventData = new EventData();
          eventData.EventTypeId = text;
          eventData.EventType = typeof(EventEx);
          eventData.CustomDefinedEvent = true;
          eventData.EventDescription = text;

          // This is a custom event. If it is not already contained in either the eventDataList
          // neither in the eventDescriptionList, so we add it.
          mEventDataList.Insert(eventIndex, eventData);
          mEventDescriptionList.Insert(eventIndex, eventData.EventTypeId);
        }

        int eventIndexCurrent = GetEventIndex(eventAlarmExpression);
        // Picking a different event copies its id and type into the expression and clears its
        // comparisons, since conditions set for one event may not fit another.
        if (eventIndex != eventIndexCurrent) {
          EventData eventData = mEventDataList[eventIndex];
          eventAlarmExpression.EventTypeId = eventData.EventTypeId;
          eventAlarmExpression.EventType = eventData.EventType;
          eventAlarmExpression.Comparisons = null;

          // Hiding the image.
          ShowImage(false, GetObject(item.SubItems[CONDITION_COLUMN_INDEX]) as TextObject);
          UpdateSimpleTextSubitem(item, EVENT_COLUMN_INDEX, eventData.EventDescription);

          // triggers the end editing process again, so that all the other sub-items can be updated..
          eventText.MultiLineIndex = eventIndex;
          return false;
        }
      } else if ((string)tag == STATUS_KEY) {
          // The status column text is mapped back to an alarm status value.
          eventAlarmExpression.Status = AlarmHelper.GetAlarmStatus(text);
      }
      return true;
    }
    
    public override bool DoDelete() {
      if (mReadOnly) {
        return false;
      }
      if (SelectedItems.Count > 0) {
        // base.DoDelete runs only when the user answers Yes, because && stops at a false left
        // side.
        return ((Dialogs.ShowWarning(Resource.GetString("Alarm.EventTriggerList.RmSelectedEventTrigger"), 
              Resource.GetString("Alarm.EventTriggerList.RmEventTrigger"),
              MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes) && base.DoDelete());
      }
      return false;
    }

    public override void DoRefresh() {
    }

    public override bool ValidateValue(ListViewItem item, Object tag, ref string text) {
      // The event description must be valid.
      if ((string) tag == EVENT_KEY && text.Trim() == string.Empty) {
        return false;
      }
      return base.ValidateValue(item, tag, ref text);
    }

    /// <summary>
    /// Uses the row's index in the active list directly, so the expression's event must already be
    /// in that list.
    /// </summary>
    private EventData GetEventData(EventAlarmExpression eventAlarmExpression) {
      int eventIndex = GetEventIndex(eventAlarmExpression);
      return mEventDataList[eventIndex];
    }

    /// <summary>
    /// With a type id, an entry matches when its id is equal or when its type's VMODL name equals
    /// the id; without one, the entry's Type must equal the expression's type. The first match
    /// wins, and -1 means none.
    /// </summary>
    private int GetEventIndex(EventAlarmExpression eventAlarmExpression) {
      AssertEventsDataInitialized();
      int eventIndex = -1;
      if (eventAlarmExpression.EventTypeId != null) {
        for (int i = 0; i < mEventDataList.Count; i++) {
          EventData eventData = mEventDataList[i];
          string eventTypeId = eventAlarmExpression.EventTypeId;
          if (eventTypeId == eventData.EventTypeId || eventTypeId == mService.TypeDomainConverter.ToVmodlTypeName(eventData.EventType)) {
            eventIndex = i;
            break;
          }
        }
      } else {
        for (int i = 0; i < mEventDataList.Count; i++) {
          if ((mEventDataList[i].EventType == eventAlarmExpression.EventType)) {
            eventIndex = i;
            break;
          }
        }
      }
      return eventIndex;
    }

    private EventAlarmExpression CreateDefaultEventAlarmExpression() {
      AssertEventsDataInitialized();
      VpxDebug.Assert(mEventDataList.Count > 0, "This method cannot be called if no known events are present.");

      // Setting the default values for this new alarm expression.
      EventAlarmExpression eventAlarmExpression = new EventAlarmExpression();
      // Index 0 is used here, so the new trigger takes the first event of the active, name-sorted
      // list.
      EventData eventData = mEventDataList[EVENT_COLUMN_INDEX];
      eventAlarmExpression.EventTypeId = eventData.EventTypeId;
      eventAlarmExpression.EventType = eventData.EventType;

      // If none of the existing triggers has a status, the new one gets none either.
      eventAlarmExpression.Status = Vmomi.ManagedEntity.Status.red;
      if (Items != null && Items.Count > 0) {
        bool noStatusSet = true;
        foreach (ListViewItem item in Items) {
          EventAlarmExpression existingAlarmExpression = (EventAlarmExpression) ((ItemInfo) item.Tag).Tag;
          if (existingAlarmExpression.Status.HasValue) {
            noStatusSet = false;
            break;
          }
        }

        if (noStatusSet) {
          eventAlarmExpression.Status = null;
        }
      }

      // The expression's object type follows the monitor object type that was set on this list.
      eventAlarmExpression.ObjectType = AlarmHelper.GetTypeOfMonitorObject(mMonitorObjectType);

      return eventAlarmExpression;
    }

    private void InitializeMenuItems() {
      mMenuItemAddTrigger = new ToolStripMenuItemEx();
      mMenuItemAddTrigger.Text = Resource.GetString("Alarm.EventTriggerList.ContextMenu.AddTrigger");

      mMenuItemRemove = new ToolStripMenuItemEx();
      mMenuItemRemove.Text = Resource.GetString("Alarm.EventTriggerList.ContextMenu.Remove");
    }

    private void AssertEventsDataInitialized() {
      VpxDebug.Assert(EventsDataInitialized, "The events' data is not initialized!");
    }

    #region Triggers Definition Dialog

    /// <summary>
    /// The link object's TagRow holds the row's EventAlarmExpression.
    /// </summary>
    private void OnAdvancedLinkLabelClicked(object sender, LinkLabelClickedEventArgs e) {
      if (mRetrieveArgumentsStarted) {
        return;
      }
      EventAlarmExpression eventAlarmExpression = (EventAlarmExpression) e.LinkObject.TagRow;
      EventData eventData = GetEventData(eventAlarmExpression);
      // Custom events open the editor with no argument list. Other events first ask the server for
      // their argument descriptions, using the type id or else the type's VMODL name.
      if (eventData.CustomDefinedEvent) {
        // Ok, this is a custom event. We assume it only contains it's Id, an has no parameters.
        this.ShowTriggerConditionEditDialog(e.LinkObject, eventAlarmExpression, null, true);
      } else {
        // It has an Id, we try to retrieve a list of arguments.
        string eventTypeId = string.Empty;
        if (!string.IsNullOrEmpty(eventData.EventTypeId)) {
          eventTypeId = eventAlarmExpression.EventTypeId;
        }
        else {
          eventTypeId = mService.TypeDomainConverter.ToVmodlTypeName(eventAlarmExpression.EventType);
        }
        Vmomi.Event.EventManager eventManager = mService.ServiceInstanceContent.EventManager;
        if (eventManager != null) {
          Log.Trace("Begin async server call to retrieve event's arguments");
          // The flag is set before the async call and cleared in its callback, so a second click
          // while the call is running does nothing.
          mRetrieveArgumentsStarted = true;
          eventManager.RetrieveArgumentDescription(eventTypeId,
              delegate(MethodInvocation method) {
                // If the control has been taken off its parent when the reply arrives, the
                // callback stops here and skips the dialog.
                if (Parent == null) {
                  return;
                }
                if (method.Error == null) {
                  EventDescription.EventArgDescArray arguments = (EventDescription.EventArgDescArray) method.ReturnValue;
                  // The dialog opens only when at least one argument came back; with no arguments,
                  // the reply is only logged.
                  if (arguments != null && arguments.Count > 0) {
                    Log.Trace("Event's arguments retrieved successfully.");
                    this.ShowTriggerConditionEditDialog(e.LinkObject, eventAlarmExpression, arguments, false);
                  } else {
                    Log.Trace("No event's arguments could be retrieved.");
                  }
                } else {
                  Log.Trace(method.Error);
                  Dialogs.ShowException(method.Error);
                }
                mRetrieveArgumentsStarted = false;
              });
        }
      }
    }

    private void ShowTriggerConditionEditDialog(ObjectEx linkObject, EventAlarmExpression eventAlarmExpression, EventDescription.EventArgDescArray arguments, bool customDefinedEvent) {
      // The dialog starts from the expression's current comparisons. Only OK writes its result
      // back and updates the image; Cancel leaves the expression unchanged.
      TriggerConditionsEdit triggerConditionsEditDialog = new TriggerConditionsEdit(arguments, eventAlarmExpression.Comparisons, customDefinedEvent);
      if (triggerConditionsEditDialog.ShowDialog() == DialogResult.OK) {
        eventAlarmExpression.Comparisons = triggerConditionsEditDialog.Comparisons;
        ShowImage(eventAlarmExpression.Comparisons != null && eventAlarmExpression.Comparisons.Count > 0, linkObject);
      }
    }

    private void ShowImage(bool show, ObjectEx objectEx) {
      if (show) {
        // Image index 0 shows the marker and -1 shows none; Invalidate makes the cell repaint with
        // the new image.
        objectEx.ImageIndex = 0;
      } else {
        objectEx.ImageIndex = -1;
      }
      objectEx.Invalidate();
    }

    #endregion Triggers Definition Dialog

    #region Event Classification

    private void InitializeEventDictionary() {
      mEventDataDictionary = new Dictionary<MonitorObjectType, List<EventData>>();
      Array values = Enum.GetValues(typeof(MonitorObjectType));
      foreach (MonitorObjectType monitorObjectType in values) {
        mEventDataDictionary.Add(monitorObjectType, new List<EventData>());
      }
    }

    private void SetEventDataAndDescriptionList(MonitorObjectType monitorObjectType) {
      mEventDataList = mEventDataDictionary[monitorObjectType];
      // A new description list is built from the selected data list, in the same order, so their
      // indexes line up.
      mEventDescriptionList = GetEventDescriptionList(mEventDataList);
    }

    private StringCollection GetEventDescriptionList(IList<EventData> eventDataList) {
      StringCollection eventDescriptionList = new StringCollection();
      foreach (EventData eventData in eventDataList) {
        eventDescriptionList.Add(eventData.EventDescription);
      }
      return eventDescriptionList;
    }

    /// <summary>
    /// Describes one selectable event: its shown name, its VMODL type, an optional string type id,
    /// and whether it was added from a row or an edit instead of from the server details.
    /// </summary>
    private class EventData : IComparable {
      private string mEventDescription;
      private Type mEventType;
      private string mEventTypeId;
      private bool mCustomDefinedEvent;

      public string EventDescription {
        get {
          return mEventDescription;
        }
        set {
          mEventDescription = value;
        }
      }

      public Type EventType {
        get {
          return mEventType;
        }
        set {
          mEventType = value;
        }
      }

      public string EventTypeId {
        get {
          return mEventTypeId;
        }
        set {
          mEventTypeId = value;
        }
      }

      public bool CustomDefinedEvent {
        get {
          return mCustomDefinedEvent;
        }
        set {
          mCustomDefinedEvent = value;
        }
      }

      #region IComparable implementation

      /// <summary>
      /// Orders events by shown name, which is what List.Sort uses in SetEventDetails; any argument
      /// that is not an EventData, null included, throws ArgumentException.
      /// </summary>
      public int CompareTo(object obj) {
        if (obj is EventData) {
          return EventDescription.CompareTo(((EventData)obj).EventDescription);
        } else {
          throw new ArgumentException(string.Format("The comparable object isn't an EventData", new object[0]));
        }
      }

      #endregion IComparable implementation
    }

    #endregion Event Classification
  }
}
