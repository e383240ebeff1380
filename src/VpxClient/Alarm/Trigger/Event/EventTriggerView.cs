/*
 * Edits the event conditions of an alarm as rows in an event trigger list, loading existing
 * expressions and event metadata from a service and returning the edited rows as an OR expression.
 * SetServiceAndAlarmExpression must be called first: it keeps the incoming event expressions and
 * the service, then starts an asynchronous request for event descriptions. The stored expressions
 * become rows only when that reply arrives, after the list has the event details. Add stays
 * disabled while loading and is re-enabled on a non-empty reply unless SetReadOnly was called.
 * GetAlarmExpression reads each row's tag back into an expression array, and ValidateSettings
 * rejects an empty list or a mix of rows with and without a status.
 */
#region System Imports
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
#endregion

#region Library Imports
using QuabeVia;
using QuabeVia.Utils;
using VpxClientCommon.Util;
using static Vmomi.ManagedEntity;
using EvteTo.CustomControls;
#endregion

namespace VpxClient.Alarm.Trigger.Event {
   /// =========================================================================================================================
   /// <summary>
   ///    Implements the user control which hosts the "Trigger View" user interface for Events trigger.
   /// </summary>
   /// =========================================================================================================================
   public partial class EventTriggerView : UserControl {
      #region Private Fields
      /// <summary>
      /// Set just before the description request is sent, so a repeated InitializeEventsData call
      /// does not send another; it stays false when no event manager exists.
      /// </summary>
      private bool mInitEventsDataStarted;
      /// <summary>
      /// Once true, the selection and removal handlers leave Remove disabled and the description
      /// reply leaves Add disabled.
      /// </summary>
      private bool mReadOnly;

      private VmomiSupport.Service mService;
      /// <summary>
      /// Holds only the event expressions taken from the OR expression passed in; stays null until
      /// a non-null expression arrives, and is turned into rows by the description reply.
      /// </summary>
      private IList<Vmomi.Alarm.EventAlarmExpression> mEventAlarmExpressionList;
      #endregion

      #region Property Accessors
      /// <summary>
      /// Falls back to Logger.Unknown until a service is set, so tracing works before
      /// SetServiceAndAlarmExpression runs.
      /// </summary>
      private Logger Log {
         get {
            if (mService == null) {
               return Logger.Unknown;
            }
            return mService.Log;
         }
      }

      public MonitorObjectType MonitorObjectType {
         set {
            mEventTriggerList.MonitorObjectType = value;
         }
      }

      public int TriggerCount {
         get {
            return (this.mEventTriggerList.Items.Count);
         }
      }

      #endregion

      #region Constructor
      /// <summary>
      /// The context menu items share the button handlers, so adding or removing from the menu
      /// behaves like the buttons; one info image serves both the condition column and the picture
      /// box.
      /// </summary>
      public EventTriggerView() {
         this.InitializeComponent();
         this.mEventTriggerList.SelectedIndexChanged += new EventHandler(this.OnEventTriggerListSelectedIndexChanged);

         this.mEventTriggerList.MenuItemAddTrigger.Click += new EventHandler(this.OnEventTriggerAdd);
         this.mEventTriggerList.MenuItemRemove.Click += new EventHandler(this.OnEventTriggerRemove);
         this.mEventTriggerList.AfterItemRemoved += new ItemRemovedEventHandler(this.OnEventTriggerListAfterItemRemoved);
         this.mEventTriggerList.AllItemsRemoved += new AllItemsRemovedEventHandler(this.OnEventTriggerListAllItemsRemoved);

         Image image = Common.Localization.Resource.GetImage("icons/dialogBulletInfo");
         this.mConditionColumn.AddColumnImage(image);
         this.mInfoPictureBox.Image = image;
      }

      #endregion

      #region Implementation of AlarmExpressionView
      /// <summary>
      /// Removes the rows only; the stored expression list and the started flag keep their values.
      /// </summary>
      public void Clear() {
         this.mEventTriggerList.RemoveItems(false);
      }
      #endregion

      #region Public Methods

      /// <summary>
      /// One-way switch: no method sets mReadOnly back to false.
      /// </summary>
      public void SetReadOnly() {
         this.mReadOnly = true;
         this.mButtonAdd.Enabled = false;
         this.mButtonRemove.Enabled = false;
         this.mEventTriggerList.SetReadOnly();
      }

      /// <summary>
      /// Each row's Tag is an ItemInfo whose own Tag holds the expression, and the cast assumes
      /// every row was built that way; rows are appended in list order, and with no rows the array
      /// is empty.
      /// </summary>
      public Vmomi.Alarm.OrAlarmExpression GetAlarmExpression() {
         Vmomi.Alarm.OrAlarmExpression orAlarmExpression = new Vmomi.Alarm.OrAlarmExpression();
         orAlarmExpression.Expression = new Vmomi.Alarm.AlarmExpressionArray();

         foreach (ListViewItem listViewItem in this.mEventTriggerList.Items) {
            Vmomi.Alarm.EventAlarmExpression eventAlarmExpression = (Vmomi.Alarm.EventAlarmExpression)((ItemInfo)listViewItem.Tag).Tag;
            orAlarmExpression.Expression.Append(eventAlarmExpression);
         }

         return orAlarmExpression;
      }

      /// <summary>
      /// A null orAlarmExpression keeps the previous list; entries that are not event expressions
      /// are asserted against and skipped, so an OR of two event expressions and one other yields
      /// two rows. The service must be non-null, since InitializeEventsData reads its event
      /// manager.
      /// </summary>
      public void SetServiceAndAlarmExpression(VmomiSupport.Service service, Vmomi.Alarm.OrAlarmExpression orAlarmExpression) {
         if (orAlarmExpression != null) {
            mEventAlarmExpressionList = new List<Vmomi.Alarm.EventAlarmExpression>();
            foreach (Vmomi.Alarm.AlarmExpression expression in orAlarmExpression.Expression) {
               Vmomi.Alarm.EventAlarmExpression eventAlarmExpression = expression as Vmomi.Alarm.EventAlarmExpression;
               if (eventAlarmExpression == null) {
                  // Only EventAlarmExpression are expected here.
                  VpxDebug.Assert(false, "The provided OrAlarmExpression parameter can contain only EventAlarmExpression-s.");
                  continue;
               }
               mEventAlarmExpressionList.Add(eventAlarmExpression);
            }
         }
         mService = service;
         mEventTriggerList.Service = service;
         InitializeEventsData();
      }

      /// <summary>
      /// Returns false after showing an error when the list is empty or when the rows mix set and
      /// unset statuses.
      /// </summary>
      public bool ValidateSettings() {
         if (0 == mEventTriggerList.Items.Count) {
            Dialogs.ShowError(Common.Localization.Resource.GetString("Alarm.NoAlarmTrigger"),
                               Common.Localization.Resource.GetString("Common.Util.Error"));
            return (false);
         }

         // Only nullness is compared against the first row: statuses (red, yellow) pass, while
         // (red, null) fails at the second row.
         if (1 < mEventTriggerList.Items.Count) {
            Vmomi.Alarm.EventAlarmExpression eventAlarmExpression1 = (Vmomi.Alarm.EventAlarmExpression)((ItemInfo)mEventTriggerList.Items[0].Tag).Tag;
            var status1 = eventAlarmExpression1.Status;
            for (int i = 1; i < mEventTriggerList.Items.Count; ++i) {
               ListViewItem item = mEventTriggerList.Items[i];
               Vmomi.Alarm.EventAlarmExpression eventAlarmExpression2 = (Vmomi.Alarm.EventAlarmExpression)((ItemInfo)item.Tag).Tag;
               if ((status1 == null) == (eventAlarmExpression2.Status == null)) {
                  continue;
               }
               Dialogs.ShowError(Common.Localization.Resource.GetString("Alarm.EventTriggerView.InvalidTriggerCombination"),
                                 Common.Localization.Resource.GetString("Common.Util.Error"));
               return false;
            }
         }
         return (true);
      }

      #endregion

      #region Protected Methods

      /// <summary>
      /// When the list consumes the key, base dialog processing is skipped.
      /// </summary>
      protected override bool ProcessDialogKey(Keys keyData) {
         if (this.mEventTriggerList.DoProcessKey(keyData)) {
            return (false);
         } else {
            return (base.ProcessDialogKey(keyData));
         }
      }

      #endregion

      #region Private & Internal Methods (including event handler)

      /// <summary>
      /// The new row may change the selection, so Remove is re-evaluated afterwards.
      /// </summary>
      private void OnEventTriggerAdd(object sender, EventArgs e) {
         this.mEventTriggerList.AddDefaultItem();
         if (this.mReadOnly == false) {
            this.mButtonRemove.Enabled = 0 < this.mEventTriggerList.SelectedItems.Count;
         }
      }

      /// <summary>
      /// Button state after deletion is updated by the AfterItemRemoved and AllItemsRemoved
      /// handlers.
      /// </summary>
      private void OnEventTriggerRemove(object sender, EventArgs e) {
         this.mEventTriggerList.DoDelete();
      }

      private void OnEventTriggerListSelectedIndexChanged(object sender, EventArgs e) {
         if (this.mReadOnly == false) {
            this.mButtonRemove.Enabled = 0 < this.mEventTriggerList.SelectedItems.Count;
         }
      }

      private void OnEventTriggerListAfterItemRemoved(object sender, ItemRemovedEventArgs e) {
         if (this.mReadOnly == false) {
            this.mButtonRemove.Enabled = 0 < this.mEventTriggerList.SelectedItems.Count;
         }
      }

      private void OnEventTriggerListAllItemsRemoved(object sender) {
         if (this.mReadOnly == false) {
            this.mButtonRemove.Enabled = false;
         }
      }

      /// <summary>
      /// Add and its menu item are disabled until the reply arrives. Without an event manager the
      /// whole control is disabled and the flag stays false, so a later call can retry.
      /// </summary>
      private void InitializeEventsData() {
         if (this.mInitEventsDataStarted) {
            return;
         }

         Vmomi.Event.EventManager em = this.mService.ServiceInstanceContent.EventManager;
         if (em != null) {
            this.mEventTriggerList.Loading = true;

            this.mButtonAdd.Enabled = false;
            this.mEventTriggerList.MenuItemAddTrigger.Enabled = false;

            this.Log.Trace("Begin async server call to retrieve known events' metadata");
            this.mInitEventsDataStarted = true;
            // The reply is delivered to OnRetrieveEventDescription.
            em.GetDescription(this.OnRetrieveEventDescription);
         }
         else {
            this.Enabled = false; 
         }
      }

      /// <summary>
      /// Returns early when the control has no parent or list, as happens during shutdown.
      /// </summary>
      private void OnRetrieveEventDescription(PropertyInvocation property) {
         if (this.Parent == null || this.mEventTriggerList == null) {
            // It looks like we are shutting down
            return;
         }

         if (property.Error == null) {
            Vmomi.Event.EventDescription description = (Vmomi.Event.EventDescription)property.ReturnValue;
            Vmomi.Event.EventDescription.EventDetailArray eventInfo = description.EventInfo;

            // Details are set before the stored expressions are added, so rows are built against
            // the retrieved metadata.
            this.mEventTriggerList.SetEventDetails(eventInfo);

            if (mEventAlarmExpressionList != null) {
               foreach (Vmomi.Alarm.EventAlarmExpression eventAlarmExpression in mEventAlarmExpressionList) {
                  mEventTriggerList.AddItem(eventAlarmExpression, null);
               }
            }

            // With no metadata Add stays disabled even in edit mode, while existing rows are still
            // shown.
            if (eventInfo == null || eventInfo.Count == 0) {
               this.mButtonAdd.Enabled = false;
               this.mEventTriggerList.MenuItemAddTrigger.Enabled = false;

               this.Log.Trace("No events' metadata could be retrieved.");
            } else {
               if (this.mReadOnly == false) {
                  this.mButtonAdd.Enabled = true;
                  this.mEventTriggerList.MenuItemAddTrigger.Enabled = true;
               }

               this.Log.Trace("Events' metadata retrieved successfully.");
            }
            this.mEventTriggerList.Loading = false;
            this.mEventTriggerList.Invalidate();
         } else {
            // On error the control is disabled, Loading stays true, and the error is traced and
            // shown to the user.
            this.Enabled = false;

            this.Log.Trace(property.Error);
            Dialogs.ShowException(property.Error);
         }
      }
      #endregion


   }
}
