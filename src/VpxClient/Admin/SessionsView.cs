/*
 * Shows the server's user sessions, the active and idle session counts and an editable message of
 * the day. Init, ViewActivated and RefreshManagedObjectRelatedData reload the list through
 * SessionsListControl.Init. RefreshManagedObjectRelatedData also registers a property collector
 * filter on the SessionManager's session list and message. OnUpdates routes each incoming change
 * either to the message-of-the-day helper or to OnSessionUpdate, which adds, removes or patches
 * rows, and then recomputes the counts. While the view is shown, a 10-second timer refreshes the
 * list and counts, and selection changes in the list are re-raised as this view's
 * SelectedSessionsChanged.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using ManagedObject = QuabeVia.ManagedObject;
using VpxClientCommon.Util;
using DataObject = QuabeVia.DataObject;
using PropertyCollector = Vmomi.Core.PropertyCollector;
using VpxClientGraphics;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using Vmomi;
using Vmomi.Core;
using VmomiSupport;
using QuabeVia.Utils;
using MetaTypes = VmomiSupport.MetaTypes;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.Admin
{
   public class SessionsView : VpxClientCommon.ViewData, VimSessionView {
      private System.Windows.Forms.Label activeSessionsLabel;
      private System.Windows.Forms.Label activeSessionsText;
      private System.Windows.Forms.Label idleSessionsText;
      private System.Windows.Forms.Label idleSessionsLabel;
      private System.Windows.Forms.Label messageOfTheDayLabel;
      private SessionsListControl sessionsListControl;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.TextBox mMessageOfTheDayBox;
      private System.Windows.Forms.Button mChangeMessageBtn;
      /// <summary>
      /// Set in Init with an "as" cast, so it stays null if the parent given there is not an
      /// AdminPropView.
      /// </summary>
      private AdminPropView mParent;
      /// <summary>
      /// Its interval of 10000 ms is set in InitializeComponent. OnViewShown starts it, and
      /// OnViewHidden and Dispose stop it.
      /// </summary>
      private System.Windows.Forms.Timer mRefreshTimer;
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// Owns the message text box and change button; OnUpdates feeds it message changes, and
      /// RefreshManagedObjectRelatedData sets its Enabled flag from a privilege check.
      /// </summary>
      private MessageOfTheDay m_msgOfDay;

      public event EventHandler SelectedSessionsChanged;

      public SessionsView() {
         // required by designer
         InitializeComponent();

         // Lets outside listeners follow the list's selection through this view's own event.
         sessionsListControl.SelectedSessionsChanged += new
            EventHandler(sessionsListControl_SelectedSessionsChanged);
         m_msgOfDay = new MessageOfTheDay(mMessageOfTheDayBox,
            mChangeMessageBtn);
      }

      // this is implementing an interface (VimSessionView) member.
      public override DynamicPropertySpec VimContextSpec {
         get {
            // Each read builds a new, empty spec, so no context properties are requested beyond
            // what the filter below asks for.
            return new DynamicPropertySpecImpl();
         }
      }

      public System.Collections.ArrayList SelectedSessions {
         get {return sessionsListControl.SelectedSessions;}
      }

      public override void Init(Form main, Control parent, long styleEx) {
         mParent = parent as AdminPropView;
         // The same Init call is repeated in ViewActivated and RefreshManagedObjectRelatedData, so
         // the list is reloaded on each of those events.
         sessionsListControl.Init(VimContext.Service);
      }

      // This is needed in order to refresh the session list, to remove
      // the hack of the list disappearing randomly.
      public override void ViewActivated() {
         base.ViewActivated();
         sessionsListControl.Init(VimContext.Service);
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SessionsView));
         this.activeSessionsLabel = new System.Windows.Forms.Label();
         this.activeSessionsText = new System.Windows.Forms.Label();
         this.idleSessionsText = new System.Windows.Forms.Label();
         this.idleSessionsLabel = new System.Windows.Forms.Label();
         this.messageOfTheDayLabel = new System.Windows.Forms.Label();
         this.sessionsListControl = new VpxClient.Admin.SessionsListControl();
         this.mMessageOfTheDayBox = new System.Windows.Forms.TextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.mChangeMessageBtn = new System.Windows.Forms.Button();
         this.mRefreshTimer = new System.Windows.Forms.Timer(this.components);
         this.SuspendLayout();
         // 
         // activeSessionsLabel
         // 
         resources.ApplyResources(this.activeSessionsLabel, "activeSessionsLabel");
         this.activeSessionsLabel.Name = "activeSessionsLabel";
         // 
         // activeSessionsText
         // 
         resources.ApplyResources(this.activeSessionsText, "activeSessionsText");
         this.activeSessionsText.Name = "activeSessionsText";
         // 
         // idleSessionsText
         // 
         resources.ApplyResources(this.idleSessionsText, "idleSessionsText");
         this.idleSessionsText.Name = "idleSessionsText";
         // 
         // idleSessionsLabel
         // 
         resources.ApplyResources(this.idleSessionsLabel, "idleSessionsLabel");
         this.idleSessionsLabel.Name = "idleSessionsLabel";
         // 
         // messageOfTheDayLabel
         // 
         resources.ApplyResources(this.messageOfTheDayLabel, "messageOfTheDayLabel");
         this.messageOfTheDayLabel.Name = "messageOfTheDayLabel";
         // 
         // sessionsListControl
         // 
         resources.ApplyResources(this.sessionsListControl, "sessionsListControl");
         this.sessionsListControl.Name = "sessionsListControl";
         // 
         // mMessageOfTheDayBox
         // 
         resources.ApplyResources(this.mMessageOfTheDayBox, "mMessageOfTheDayBox");
         this.mMessageOfTheDayBox.Name = "mMessageOfTheDayBox";
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.ForeColor = System.Drawing.SystemColors.Desktop;
         this.label1.Name = "label1";
         // 
         // mChangeMessageBtn
         // 
         resources.ApplyResources(this.mChangeMessageBtn, "mChangeMessageBtn");
         this.mChangeMessageBtn.BackColor = System.Drawing.SystemColors.Control;
         this.mChangeMessageBtn.Name = "mChangeMessageBtn";
         this.mChangeMessageBtn.UseVisualStyleBackColor = false;
         // 
         // mRefreshTimer
         // 
         this.mRefreshTimer.Interval = 10000;
         this.mRefreshTimer.Tick += new System.EventHandler(this.RefreshTimer_Tick);
         // 
         // SessionsView
         // 
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.mChangeMessageBtn);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.mMessageOfTheDayBox);
         this.Controls.Add(this.sessionsListControl);
         this.Controls.Add(this.messageOfTheDayLabel);
         this.Controls.Add(this.idleSessionsText);
         this.Controls.Add(this.idleSessionsLabel);
         this.Controls.Add(this.activeSessionsText);
         this.Controls.Add(this.activeSessionsLabel);
         resources.ApplyResources(this, "$this");
         this.Name = "SessionsView";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      /// <summary>
      /// Re-raises the event with this view as the sender and null event args; with no subscribers
      /// it does nothing.
      /// </summary>
      private void sessionsListControl_SelectedSessionsChanged(object sender,
         EventArgs e) {
         {if (this.SelectedSessionsChanged != null)
            this.SelectedSessionsChanged(this, null);}
      }

      /// <summary>
      /// Reloads the list and message, then subscribes to changes on SessionManager; the resulting
      /// updates arrive in OnUpdates.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData() {
         base.RefreshManagedObjectRelatedData();

         sessionsListControl.Init(VimContext.Service);
         m_msgOfDay.InitMessage(VimContext.Service);

         // create filter of properties of interests.
         PropertyCollector.FilterSpec filterSpec =
            PropertyCollector.FilterSpec.NewInstance();

         SessionManager sessionMgr = VimContext.Service.ServiceInstanceContent.
            SessionManager;

         PropertyCollector.ObjectSpec objSpec =
            PropertyCollector.ObjectSpec.NewInstance();
         objSpec.Obj = sessionMgr;

         filterSpec.ObjectSet.Append(objSpec);

         PropertyCollector.PropertySpec propSpec =
            PropertyCollector.PropertySpec.NewInstance();
         // With All set to false, only the two paths appended below are reported, not every
         // SessionManager property.
         propSpec.All = false;

         // dont use Session.key property which is key property too,
         // since it is not in the "SessionList" backing parent property array
         propSpec.PathSet.Append(MetaTypes.Vmomi.SessionManager.PropertyPath.SessionList);
         propSpec.PathSet.Append(MetaTypes.Vmomi.SessionManager.PropertyPath.Message);

         propSpec.Type = sessionMgr.GetType();
         filterSpec.PropSet.Append(propSpec);

         CreateFilter(filterSpec, true);

         // enable Message of the day group box if user has
         // the global message permission on the root folder.
         try {
            // Any failure while reading the root folder or checking the privilege is shown in an
            // error dialog and not rethrown, so the message box keeps whatever Enabled state it
            // had before.
            ManagedEntity rootFolder = (ManagedEntity)
               (ManagedObject)VimContext.Service.Inventory.Root.ManagedObject;
            m_msgOfDay.Enabled = Helper.CheckPrivilegeOnEntity(rootFolder,
               PrivilegeIds.Sessions.GlobalMessage);
         } catch (Exception exception) {
            Dialogs.ShowException(exception,
               Resource.GetString("Common.Util.Error"));
         }
      }

      protected override void OnUpdates(PropertyCollector.FilterUpdateArray
         fUpdates) {
         if (this.IsDisposed) // disposed in quit, user could still triggle a refresh
            return;

         foreach (PropertyCollector.FilterUpdate fUpdate in fUpdates) {
            PropertyCollector.ObjectUpdateArray updateSet = fUpdate.ObjectSet;

            foreach (PropertyCollector.ObjectUpdate update in updateSet) {
               VpxDebug.Assert(update != null);

               // An update with an empty ChangeSet contributes nothing, but the counts are still
               // recomputed after the loops.
               if (update.ChangeSet.Count > 0)
               {
                  foreach (PropertyCollector.Change change in update.ChangeSet)
                  {
                     // A null value is only meaningful for a remove or indirect remove; other changes
                     // without a value carry nothing to apply.
                     if (change.Val == null && change.Op_ !=
                        PropertyCollector.Change.Op.remove && change.Op_ !=
                        PropertyCollector.Change.Op.indirectRemove)
                        continue;

                     // Changes are told apart by property path: an exact match on Message goes to
                     // the message helper, and any path under SessionList goes to OnSessionUpdate;
                     // other paths are ignored.
                     if (change.Name ==
                        MetaTypes.Vmomi.SessionManager.PropertyPath.Message)
                     {
                        m_msgOfDay.MessageUpdateHandler((string)change.Val);
                     }
                     else if (change.Name.IsSubPropertyOf(MetaTypes.Vmomi.
                        SessionManager.PropertyPath.SessionList))
                     {
                        OnSessionUpdate(update, change);
                     }
                  }
               }
            }
         }

         // Runs once per batch, after all of its changes have been applied, even when the batch
         // held no session changes.
         UpdateSessionCount();
         base.OnUpdates(fUpdates);
      }

      /// <summary>
      /// Fills the counts only if the user holds the TerminateSession privilege on the root folder;
      /// otherwise both count labels are cleared to empty text.
      /// </summary>
      private void UpdateSessionCount()
      {
         ManagedEntity rootFolder = (ManagedEntity)(ManagedObject)
            mVimContext.Service.Inventory.Root.ManagedObject;

         if (Helper.CheckPrivilegeOnEntity(rootFolder,
            PrivilegeIds.Sessions.TerminateSession))
         {
            SessionCount sessionCount = sessionsListControl.SessionCount;

            activeSessionsText.Text = sessionCount.Active.ToString();
            idleSessionsText.Text = sessionCount.Idle.ToString();
         }
         else
         {
            activeSessionsText.Text = "";
            idleSessionsText.Text = "";
         }
      }

      private void OnSessionUpdate(PropertyCollector.ObjectUpdate update,
         PropertyCollector.Change change)
      {
         // On enter, the whole SessionList arrives as one assigned UserSessionArray and replaces
         // the list contents; any other op or value type is ignored.
         if (update.Kind_ == PropertyCollector.ObjectUpdate.Kind.enter)
         {
            if (change.Op_ == PropertyCollector.Change.Op.assign && change.Val
               is UserSessionArray)
            {
               sessionsListControl.FillSessionList((UserSessionArray)
                  change.Val);
            }
         }
         else if (update.Kind_ ==
            PropertyCollector.ObjectUpdate.Kind.modify)
         {
            // This is the key of the array element that the change's path points into; the assign,
            // add and remove branches below all rely on it.
            string sessionKey = change.Name.GetArrayKeyAt(MetaTypes.Vmomi.
               SessionManager.PropertyPath.SessionList);

            // sessionMgr.SessionList[xxx] assign value
            if (change.Op_ == PropertyCollector.Change.Op.assign)
            {
               QuabeVia.PropertyPath nestedProperty =
                  change.Name.GetNestedProperty(MetaTypes.Vmomi.
                  SessionManager.PropertyPath.SessionList);

               // update only changes on session.lastActiveTime
               if (nestedProperty == MetaTypes.Vmomi.UserSession.PropertyPath.
                  LastActiveTime)
               {
                  UserSession session = sessionsListControl.GetSession(
                     sessionKey);

                  // A key not present in the list (GetSession returns null) causes the change to
                  // be ignored.
                  if (session != null)
                  {
                     // Writes just the changed property into the stored session object, then
                     // redraws that session's row.
                     PropertyCollectorOps.ApplyChangeToDataObject(
                        nestedProperty, change.Val, (DataObject)session);
                     sessionsListControl.UpdateSession(session);
                  }
               }
            }
            // sessionMgr.SessionList insert value
            else if (change.Op_ == PropertyCollector.Change.Op.add &&
               change.Val is UserSession)
            {
               UserSession session = (UserSession)change.Val;
               sessionsListControl.AddSession(session);
            }
            // sessionMgr.SessionList remove sessionKey/value
            else if (change.Op_ == PropertyCollector.Change.Op.remove ||
               change.Op_ == PropertyCollector.Change.Op.indirectRemove)
            {
               // Removal needs only the key, which is why the null-value filter in OnUpdates lets
               // remove and indirectRemove changes through.
               sessionsListControl.RemoveSession(sessionKey);
            }
         }
      }

      public override void OnViewShown() {
         base.OnViewShown();
         // had to explicitly start because designer generates mRefreshTimer.Enabled="false"
         mRefreshTimer.Enabled = true;
         mRefreshTimer.Start();

         // Refreshes the list and counts right away instead of waiting up to 10 seconds for the
         // first timer tick.
         sessionsListControl.UpdateAll();
         UpdateSessionCount();
      }

      public override void AfterViewActivated()
      {
         // Tells the parent admin view that this view became active; this depends on Init having
         // set mParent.
         mParent.NewViewActivated();
      }

      public override System.Collections.ArrayList GetCurrSelectionObject(
         bool ignoreFocus)
      {
         // Returns the list's current selection whatever the value of ignoreFocus.
         return SelectedSessions;
      }

      private void RefreshTimer_Tick(object sender, EventArgs e)
      {
         // Performs the same refresh as OnViewShown on each tick while the view is shown.
         sessionsListControl.UpdateAll();
         UpdateSessionCount();
      }

      public override void OnViewHidden()
      {
         base.OnViewHidden();
         // Stops the periodic refresh while hidden; OnViewShown enables and starts it again.
         mRefreshTimer.Stop();
      }

      protected override void Dispose(bool disposing) {
         if (disposing) {
            // Be careful with the litener. If not removed, some other
            // higher-level objects which are referenced by current HTV might
            // not be GC
            if (mRefreshTimer != null) {
               // The timer is stopped and the Tick handler detached before base disposal, so a
               // tick cannot reach this view after it has been disposed.
               mRefreshTimer.Stop();
               mRefreshTimer.Tick -= new EventHandler(this.RefreshTimer_Tick);
            }
         }

         base.Dispose(disposing);
      }
   }
}
