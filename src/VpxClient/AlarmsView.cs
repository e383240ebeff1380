/*
 * Hosts two tabbed sub-views, one for triggered alarms and one for alarm definitions, under a bold
 * label, and shows a warning strip above them while alarm actions are disabled on the current
 * managed object. Construction builds the sub-views and the warning, lays out the label and tab
 * buttons, then hides the warning. Refreshing with a managed object registers an update filter on
 * its alarm-actions flag, and each update shows or hides the warning and moves the label and
 * buttons down or back up. Cleanup unregisters that filter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;

using VpxClientCommon;
using Vmomi;
using static Vmomi.Core.PropertyCollector;
using EvteTo.Vim;
using QuabeVia;
using QuabeVia.Utils;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;


namespace VpxClient {
   public class AlarmsView : PropViewBase {

      private const int WARNING_BOTTOM_PADDING = 6;
      /// <summary>
      /// Copied from ButtonsStartPosition before AddControls moves the buttons right. It is the
      /// origin of both the warning and the label, and the row that the label and buttons return to
      /// when the warning hides.
      /// </summary>
      private readonly Point INITIAL_LOCATION;

      private LabelEx mLblView;

      private ButtonEx mBtnTriggeredAlarms;
      private ButtonEx mBtnAlarmDefinitions;

      private AlarmTriggerView mAlarmTriggerView;
      private AlarmDefinitionView mAlarmDefinitionView;

      private AlarmActionsWarning mAlarmActionsWarning;

      public AlarmsView(bool hasHeaderLabel, bool tabStyleButtons, bool hasAlarmCounter)
         : base(hasHeaderLabel, tabStyleButtons, hasAlarmCounter) {
         // This must be set before Initialize, because AddControls and ShowWarningPanel read it.
         this.INITIAL_LOCATION = new Point(ButtonsStartPosition.X, ButtonsStartPosition.Y);
         Initialize();
      }

      public AlarmsView()
         : base(false, false, false) {
         this.BackColor = Color.White;
         this.INITIAL_LOCATION = new Point(ButtonsStartPosition.X, ButtonsStartPosition.Y);
         Initialize();
      }

      protected override void RefreshManagedObjectRelatedData() {
         // A filter is created only when there is an object to watch, and it is created before the
         // base refresh runs.
         if(ManagedObject != null) {
            CreateAlarmActionsFilter();
         }

         base.RefreshManagedObjectRelatedData();
      }

      protected override void CleanupManagedObjectRelatedData() {
         if(VimContext != null) {
            // Unregisters the filters tied to OnAlarmActionsUpdates, pairing with
            // CreateAlarmActionsFilter on the refresh path.
            VimContext.Service.UpdatesManager.RemoveAssociatedFilters(OnAlarmActionsUpdates);
         }

         base.CleanupManagedObjectRelatedData();
      }

      protected override void OnVisibleChanged(EventArgs e) {
         // Only an active trigger view is told about the visibility change.
         if(this.mAlarmTriggerView.Active) {
            this.mAlarmTriggerView.AlterVisibility(Visible);
         }

         base.OnVisibleChanged(e);
      }
      private void AddControls() {
         SuspendLayout();

         this.Controls.Add(mAlarmActionsWarning);

         mLblView = Helper.AddLabel(this,
            INITIAL_LOCATION.X,
            INITIAL_LOCATION.Y,
            Resource.GetString("AlarmsView.view"),
            FontStyle.Bold,
            true);

         // The tab buttons start 10 pixels past the label's right edge, so a label at X 5 with
         // width 40 puts them at X 55.
         ButtonsStartPosition = new Point(mLblView.Location.X + mLblView.Size.Width + 10, ButtonsStartPosition.Y);

         AddTab(Resource.GetString("AlarmsView.AddTab.Alarms"), mAlarmTriggerView, ViewID.AlarmsTriggeredAlarms);
         AddTab(Resource.GetString("AlarmsView.AddTab.Definitions"), mAlarmDefinitionView, ViewID.AlarmsDefinitions);

         // These references are kept so that ShowWarningPanel can move the buttons.
         mBtnTriggeredAlarms = GetButton(ViewID.AlarmsTriggeredAlarms);
         mBtnAlarmDefinitions = GetButton(ViewID.AlarmsDefinitions);

         ResumeLayout(false);
      }

      public override void OnFirstVimContext() {
         // Init returns early once Initialized is true, so a repeated first-context call does not
         // re-wire handlers.
         this.Init(null, base.Parent, 0);
         base.OnFirstVimContext();
      }

      public override DynamicPropertySpec VimContextSpec {
         get {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(ManagedEntity));
            return spec;
         }
      }

      public override void Init(Form main, Control parent, long styleEx) {
         if(Initialized) {
            return;
         }

         base.Init(main, parent, styleEx);

         this.BottomSeparator = true;

         // Hiding either sub-view's filter control clears the bottom separator that was just
         // turned on.
         this.mAlarmTriggerView.FilterControl.HideControl += new FilterControlHide(OnHideFilterControl);
         this.mAlarmDefinitionView.FilterControl.HideControl += new FilterControlHide(OnHideFilterControl);
      }

      private void OnHideFilterControl() {
         this.BottomSeparator = false;

         Invalidate();
      }

      public override void OnButtonClicked(ButtonEx b) {
         base.OnButtonClicked(b);
         // Only the button's first ViewIDs entry decides which sub-view's separator is shown.
         if(b.ViewIDs[0].ViewID == ViewID.AlarmsTriggeredAlarms) {
            ShowFilteringSeparator(mAlarmTriggerView);
         } else if(b.ViewIDs[0].ViewID == ViewID.AlarmsDefinitions) {
            ShowFilteringSeparator(mAlarmDefinitionView);
         }
      }

      public override void ShowFiltering() {
         base.ShowFiltering();
         ViewData data = (ViewData)GetActiveView();
         ShowFilteringSeparator(data);
      }

      private void CreateAlarmActionsFilter() {
         var objSpec = ObjectSpec.NewInstance();
         objSpec.Obj = this.ManagedObject;

         var filter = FilterSpec.NewInstance();
         filter.ObjectSet.Append(objSpec);
         // The property set holds only AlarmActionsEnabled, so updates carry just that flag.
         filter.PropSet = PropertyCollectorOps.ToPropSpecs(new PropertyPath[] { VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.AlarmActionsEnabled });

         var updates = ((VmomiSupport.Service)(VimContext.Service as VmomiSupport.VcService)).UpdatesManager;
         updates.CreateFilter(null, filter, false, OnAlarmActionsUpdates);
      }

      private void OnAlarmActionsUpdates(FilterUpdateArray fUpdates) {
         foreach(FilterUpdate fu in fUpdates) {
            foreach(ObjectUpdate ou in fu.ObjectSet) {
               foreach(Change change in ou.ChangeSet) {
                  // Within one batch, each matching change reapplies the layout, so the last value
                  // wins.
                  if(change.Name == VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.AlarmActionsEnabled) {
                     bool alarmActionsEnabled = (bool)change.Val;
                     // A value of false shows the warning and true hides it.
                     ShowWarningPanel(!alarmActionsEnabled);
                  }
               }

            }
         }
      }

      private void ShowWarningPanel(bool show) {
         this.SuspendLayout();

         if(show) {
            // The position check keeps repeated show updates from pushing the controls down again.
            this.mAlarmActionsWarning.Show();
            if(this.mLblView.Location.Y == this.INITIAL_LOCATION.Y) {

               // Each control moves down by the warning height plus 6 pixels. With a 30-pixel
               // warning and a start Y of 5, the label moves to Y 41.
               this.mLblView.Location = new Point(mLblView.Location.X, mLblView.Location.Y + this.mAlarmActionsWarning.Size.Height + WARNING_BOTTOM_PADDING);
               this.mBtnTriggeredAlarms.Location = new Point(mBtnTriggeredAlarms.Location.X, mBtnTriggeredAlarms.Location.Y + this.mAlarmActionsWarning.Size.Height + WARNING_BOTTOM_PADDING);
               this.mBtnAlarmDefinitions.Location = new Point(mBtnAlarmDefinitions.Location.X, mBtnAlarmDefinitions.Location.Y + this.mAlarmActionsWarning.Size.Height + WARNING_BOTTOM_PADDING);

               this.SetDockPadding();
            }
         } else {
            this.mAlarmActionsWarning.Hide();

            // Y is reset unconditionally, so repeated hides leave the layout unchanged. X keeps
            // its laid-out value.
            this.mLblView.Location = new Point(mLblView.Location.X, this.INITIAL_LOCATION.Y);
            this.mBtnTriggeredAlarms.Location = new Point(mBtnTriggeredAlarms.Location.X, this.INITIAL_LOCATION.Y);
            this.mBtnAlarmDefinitions.Location = new Point(mBtnAlarmDefinitions.Location.X, this.INITIAL_LOCATION.Y);

            this.SetDockPadding();
         }

         this.ResumeLayout();
      }

      private void Initialize() {
         this.CanShowButtonsTextOptions = false;

         this.mAlarmTriggerView = new AlarmTriggerView();
         this.mAlarmDefinitionView = new AlarmDefinitionView();
         this.mAlarmActionsWarning = new AlarmActionsWarning();

         // The warning shares its origin with the label, which is why the label moves below it
         // while it is shown.
         this.mAlarmActionsWarning.Location = INITIAL_LOCATION;

         AddControls();

         // The view starts with the warning hidden and the controls on their initial row until an
         // update arrives.
         ShowWarningPanel(false);
      }
   }
}
