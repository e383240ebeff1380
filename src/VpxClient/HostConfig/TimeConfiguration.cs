/*
 * Shows a host's current date and time, whether its NTP client service is running, and its NTP
 * server list, and opens a dialog for changing them. A refresh starts an asynchronous chain: it
 * fetches the host's config manager, then requests the service info and the host's date and time.
 * It also registers a property collector filter, so later changes to the host config or the
 * service info reach OnUpdates. The displayed clock is the host time captured at the last query
 * plus a running stopwatch, redrawn by a 30-second timer. When the dialog raises OnFinish, the
 * chosen time is sent to the host and the time is queried again.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Common.Localization;
using Vmomi.Core;
using Vmomi.Host;
using Vmomi;


namespace VpxClient.HostConfig
{
   public class TimeConfiguration : HostConfigPage
   {
      /// <summary>
      /// Host time as returned by the last QueryDateTime. It is only meaningful together with
      /// mStopwatch, which is restarted at the same moment.
      /// </summary>
      DateTime mDatetime;
      /// <summary>
      /// Set when the config manager arrives. Both the properties dialog and mForm_OnFinish depend
      /// on it.
      /// </summary>
      ConfigManager mConfigManager;
      /// <summary>
      /// The service entry whose key is "ntpd", handed to the dialog. It is only overwritten when
      /// such an entry is found.
      /// </summary>
      Service mNTPService;
      /// <summary>
      /// Non-null only while the properties dialog is open. The finally block of the link handler
      /// clears it.
      /// </summary>
      TimeConfigurationForm mForm = null;
      /// <summary>
      /// False when no managed object is attached. Otherwise the host's date/time configuration
      /// privilege decides.
      /// </summary>
      public bool HasModifyPrivilege
      {
         get
         {
            return ManagedObject != null &&
                   Helper.CheckPrivilegeOnEntity(ManagedObject as ManagedEntity, VmomiSupport.PrivilegeIds.Host.Config.DateTime);
         }
      }
      /// <summary>
      /// Measures how long it has been since mDatetime was captured, so the shown clock advances
      /// without asking the host again.
      /// </summary>
      Stopwatch mStopwatch = new Stopwatch();

      /// <summary>
      /// Initializes a new instance of the TimeConfiguration class.
      /// </summary>
      public TimeConfiguration()
      {
         InitializeComponent();
      }


      /// <summary>
      /// Get the Vim properties related to data display for this page.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.HostSystem));
            return spec;
         }
      }


      /// <summary>
      /// Call to refresh the managed object related data.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         // A failure while starting the query or building the filter is shown to the user, and the
         // base refresh still runs afterwards.
         try
         {
            GetCurrentTimeOnHost();
            SetupFilters();
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// The filter starts at the host and follows its ConfigManager.ServiceSystem path. This lets
      /// the service system's ServiceInfo be reported alongside the host's own Config property, and
      /// both arrive in OnUpdates.
      /// </summary>
      void SetupFilters()
      {
         PropertyCollector.FilterSpec fspec = PropertyCollector.FilterSpec.NewInstance();

         PropertyCollector.ObjectSpec objSpec = PropertyCollector.ObjectSpec.NewInstance();
         objSpec.Obj = ManagedObject;
         // Not skipped, because the host's own Config property must be collected and not only the
         // traversal target.
         objSpec.Skip = false;

         PropertyCollector.TraversalSpec selSpec = PropertyCollector.TraversalSpec.NewInstance();
         selSpec.Type = typeof(HostSystem);
         selSpec.Path = VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.ServiceSystem;
         objSpec.SelectSet.Append(selSpec);

         fspec.ObjectSet.Append(objSpec);

         PropertyCollector.PropertySpec pSpec = PropertyCollector.PropertySpec.NewInstance();
         pSpec.Type = typeof(ServiceSystem);
         pSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem.PropertyPath.ServiceInfo);
         fspec.PropSet.Append(pSpec);

         pSpec = PropertyCollector.PropertySpec.NewInstance();
         pSpec.Type = typeof(HostSystem);
         pSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Config);
         fspec.PropSet.Append(pSpec);

         CreateFilter(fspec);
      }

      protected override void CleanupManagedObjectRelatedData()
      {
         // The timer is stopped first so that a tick cannot redraw a clock built from the reset
         // stopwatch.
         mDateTimeTimer.Enabled = false;
         mDateTime.RowValue = "--";
         mStopwatch.Stop();
         mStopwatch.Reset();
         mDateTime.ForeColor = System.Drawing.Color.Black;
         // Detaches this page from any dialog still open, so its OnFinish no longer reaches this
         // page.
         if (mForm != null)
         {
            mForm.OnFinish -= new EventHandler(mForm_OnFinish);
         }
         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// First step of the refresh chain; the result arrives in OnRetrieveConfigManager. It does
      /// nothing when no managed object is attached.
      /// </summary>
      void GetCurrentTimeOnHost()
      {
         if (ManagedObject != null)
         {
            QuabeVia.PropertyInvocationReturnHandler handler = new QuabeVia.PropertyInvocationReturnHandler(OnRetrieveConfigManager);
            ((HostSystem)ManagedObject).GetConfigManager(handler);
         }
      }

      /// <summary>
      /// This overload has the method-completion signature and is the callback for UpdateDateTime
      /// in mForm_OnFinish. An error is shown and ends the chain; otherwise the host time is read
      /// again.
      /// </summary>
      void GetCurrentTimeOnHost(QuabeVia.MethodInvocation method)
      {
         if (method.Error != null)
         {
            DialogBox.ShowException(method.Error);
            return;
         }
         GetCurrentTimeOnHost();
      }

      void OnRetrieveConfigManager(QuabeVia.PropertyInvocation prop)
      {
         if (prop.Error != null)
         {
            DialogBox.ShowException(prop.Error);
            return;
         }
         // A missing config manager ends the chain silently, leaving the link and the rows as they
         // were.
         ConfigManager config = prop.ReturnValue as ConfigManager;
         if (config == null)
         {
            return;
         }

         mConfigManager = config;
         // Re-enables the link that the refresh and OK paths disable, subject to the privilege
         // check.
         mPropertiesLinkLabel.Enabled = this.HasModifyPrivilege;
         if (config.ServiceSystem != null)
         {
            // The service info and date/time requests are independent, and nothing here depends on
            // which one completes first.
            QuabeVia.PropertyInvocationReturnHandler handler = new QuabeVia.PropertyInvocationReturnHandler(OnRetrieveServiceInfo);
            config.ServiceSystem.GetServiceInfo(handler);
         }

         if (config.DateTimeSystem != null)
         {
            QuabeVia.MethodInvocationReturnHandler handler = new QuabeVia.MethodInvocationReturnHandler(OnRetrieveDateTime);
            config.DateTimeSystem.QueryDateTime(handler);
         }
      }

      void UpdateNTPInformation(ServiceInfo servI)
      {
         // Hidden pages skip the update entirely; a later filter update or refresh fills the row.
         if (!Visible)
         {
            return;
         }
         VpxDebug.Assert(servI != null, "ServiceInfo is null!");
         // Only the first "ntpd" entry is used. Its state is forwarded to an open dialog and the
         // method returns, so the NotFound text is reached only when no entry matches.
         foreach (Service s in servI.Service)
         {
            if (s != null && s.Key == "ntpd")
            {
               mNTPService = s;
               if (s.Running)
               {
                  mNTPClient.RowValue = Resource.GetString("HostConfig.NTP.Running");
               }
               else
               {
                  mNTPClient.RowValue = Resource.GetString("HostConfig.NTP.Stopped");
               }
               if (mForm != null)
               {
                  mForm.UpdateNTPService(mNTPService);
               }
               return;
            }
         }
         mNTPClient.RowValue = Resource.GetString("HostConfig.NTP.NotFound");
      }

      void OnRetrieveServiceInfo(QuabeVia.PropertyInvocation prop)
      {
         if (prop.Error != null)
         {
            Dialogs.ShowException(prop.Error);
            return;
         }
         UpdateNTPInformation(prop.ReturnValue as ServiceInfo);
      }

      void OnRetrieveDateTime(QuabeVia.MethodInvocation prop)
      {
         if (prop.Error != null)
         {
            Dialogs.ShowException(prop.Error);
            return;
         }
         // Capturing the host time and restarting the stopwatch together keeps CurrentServerTime
         // consistent. For example, if the host returns 10:15:00, then 45 seconds later the page
         // computes 10:15:45.
         mDatetime = (DateTime)prop.ReturnValue;
         mStopwatch.Reset();
         mStopwatch.Start();
         UpdateDateTimeOnPage();
      }


      void UpdateDateTimeOnPage()
      {
         if (!Visible)
         {
            return;
         }
         DateTime serverdate = CurrentServerTime();
         // Shows hours and minutes plus the short date, with no seconds.
         mDateTime.RowValue = TimeFormat(serverdate.Hour) + ":" + TimeFormat(serverdate.Minute) + "  " + serverdate.ToShortDateString();
         // Only the hour and the date are compared with the local clock. Host 10:59 against local
         // 11:01 turns red, but host 10:01 against local 10:58 stays black.
         if (serverdate.Hour != System.DateTime.Now.Hour ||
            serverdate.Date != System.DateTime.Now.Date)
         {
            mDateTime.ForeColor = System.Drawing.Color.Red;

            mTimeSyncTooltip.Active = true;
            mTimeSyncTooltip.SetToolTip(this.mDateTime.LabelRowValue, Resource.GetString("HostConfig.DateTime.DateAndTimeTooltip"));
         }
         else
         {
            mDateTime.ForeColor = System.Drawing.Color.Black;
            mTimeSyncTooltip.Active = false;
         }
         // The timer starts after the first successful draw and then redraws every 30 seconds.
         if (!mDateTimeTimer.Enabled)
         {
            mDateTimeTimer.Enabled = true;
         }
      }

      DateTime CurrentServerTime()
      {
         // Estimated current host time: the captured value plus the time elapsed since it was
         // captured.
         return mDatetime + mStopwatch.Elapsed;
      }

      string TimeFormat(int time)
      {
         // Pads 0 to 9 to two digits: 7 gives "07", while 12 and negative values are returned
         // unchanged.
         if (time >= 0 && time < 10)
         {
            return "0" + time.ToString();
         }
         return time.ToString();
      }

      /// <summary>
      /// Method invoked when there are updates recieved for the filter.
      /// </summary>
      protected override void OnUpdates(PropertyCollector.FilterUpdateArray fUpdates)
      {
         foreach (PropertyCollector.FilterUpdate fUpdate in fUpdates)
         {
            PropertyCollector.ObjectUpdateArray oUpdates = fUpdate.ObjectSet;
            for (int i = 0; i < oUpdates.Count; i++)
            {
               PropertyCollector.ObjectUpdate objUp = oUpdates[i];
               foreach (PropertyCollector.Change change in objUp.ChangeSet)
               {
                  // Changes are routed by content. A non-null host Config goes to UpdatePage, and
                  // any ServiceInfo value refreshes the NTP row. A Config change with a null value
                  // is ignored.
                  if (change.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Config && change.Val != null)
                  {
                     VpxDebug.Assert(change.Val is ConfigInfo, "Filter returned incorrect type!");
                     UpdatePage((ConfigInfo)change.Val);
                  }
                  else if (change.Val is ServiceInfo)
                  {
                     UpdateNTPInformation((ServiceInfo)change.Val);
                  }
               }
            }
         }
      }


      void UpdatePage(ConfigInfo configInfo)
      {
         // Stays "--" when there is no date/time info, no NTP config, or an empty server list.
         mNTPServers.RowValue = "--";
         DateTimeInfo dtInfo = configInfo.DateTimeInfo;
         if (dtInfo != null)
         {
            try
            {
               if (dtInfo.NtpConfig != null && dtInfo.NtpConfig.Server.Count > 0)
               {
                  mNTPServers.RowValue = "";
                  // i is the 1-based position of the current server, so the separator is added
                  // only between entries. For example, ["a", "b"] becomes "a,   b".
                  int i = 1;
                  foreach (string server in dtInfo.NtpConfig.Server)
                  {
                     mNTPServers.RowValue += server;
                     if (i < dtInfo.NtpConfig.Server.Count)
                     {
                        mNTPServers.RowValue += ",   ";
                     }
                     ++i;
                  }
               }
            }
            catch (Exception exc)
            {
               Dialogs.ShowException(exc);
            }
         }
      }

      private void mPropertiesLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         try
         {
            VpxDebug.Assert(mConfigManager != null, "The config manager should be set but isn't yet!");
            // The dialog is seeded with the estimated current host time rather than the last raw
            // query result.
            mForm = new TimeConfigurationForm(mConfigManager, mNTPService, (HostSystem)ManagedObject, this.CurrentServerTime());
            mForm.OnFinish += new EventHandler(mForm_OnFinish);
            // The host update itself is sent from mForm_OnFinish when the dialog raises OnFinish.
            // On OK, this page only blanks the time and disables the link until the re-query
            // restores them.
            if (mForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
               DateTime dt = mForm.TargetDateTime;
               VpxDebug.Assert(true, "Target date/time is null!");

               mPropertiesLinkLabel.Enabled = false;
               mDateTime.RowValue = "--";
            }
         }
         catch (Exception exc)
         {
            Dialogs.ShowException(exc);
         }
         finally
         {
            // Runs whether the dialog succeeded, was cancelled or threw. Clearing mForm stops
            // UpdateNTPInformation from forwarding to a disposed dialog.
            if (mForm != null)
            {
               mForm.Dispose();
            }
            mForm = null;
         }
      }

      void mForm_OnFinish(object sender, EventArgs e)
      {
         TimeConfigurationForm form = sender as TimeConfigurationForm;
         VpxDebug.Assert(form != null, "Form is not the time configuration form!");
         // Unsubscribes itself so that each dialog triggers at most one update.
         form.OnFinish -= new EventHandler(mForm_OnFinish);

         // With a date/time system, the target time is sent and the re-read happens in the
         // completion callback. Without one, the time is simply read again.
         if (mConfigManager.DateTimeSystem != null)
         {
            QuabeVia.MethodInvocationReturnHandler handler =
               new QuabeVia.MethodInvocationReturnHandler(this.GetCurrentTimeOnHost);
            mConfigManager.DateTimeSystem.UpdateDateTime(form.TargetDateTime, handler);
         }
         else
         {
            GetCurrentTimeOnHost();
         }
      }

      /// <summary>
      /// Blanks the time and disables the link; OnRetrieveConfigManager re-enables it according to
      /// the privilege check.
      /// </summary>
      private void mRefreshLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         this.mDateTime.RowValue = "--";
         this.mPropertiesLinkLabel.Enabled = false;
         GetCurrentTimeOnHost();
      }

      private void mDateTimeTimer_Tick(object sender, System.EventArgs e)
      {
         // Redraws from mDatetime and the stopwatch without contacting the host.
         UpdateDateTimeOnPage();
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // The container owns the tooltip and the timer, so disposing it releases both.
            if (components != null)
            {
               components.Dispose();
            }
         }

         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeConfiguration));
         this.mHostLockerHeaderLabel = new HeaderLabel();
         this.mPropertiesLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.mGeneralHeaderLabel = new HeaderLabel();
         this.mDateTime = new ConfigSummaryRow();
         this.mNTPClient = new ConfigSummaryRow();
         this.mNTPServers = new ConfigSummaryRow();
         this.mWarningNote = new System.Windows.Forms.Label();
         this.mRefreshLink = new EvteTo.CustomControls.LinkLabelEx();
         this.mTimeSyncTooltip = new System.Windows.Forms.ToolTip(this.components);
         this.mDateTimeTimer = new System.Windows.Forms.Timer(this.components);
         this.SuspendLayout();
         // 
         // mHostLockerHeaderLabel
         // 
         resources.ApplyResources(this.mHostLockerHeaderLabel, "mHostLockerHeaderLabel");
         this.mHostLockerHeaderLabel.BorderStyle_ = HeaderLabel.Style.Line;
         this.mHostLockerHeaderLabel.Closed = false;
         this.mHostLockerHeaderLabel.Name = "mHostLockerHeaderLabel";
         // 
         // mPropertiesLinkLabel
         // 
         resources.ApplyResources(this.mPropertiesLinkLabel, "mPropertiesLinkLabel");
         this.mPropertiesLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mPropertiesLinkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mPropertiesLinkLabel.Name = "mPropertiesLinkLabel";
         this.mPropertiesLinkLabel.TabStop = true;
         this.mPropertiesLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mPropertiesLinkLabel_LinkClicked);
         // 
         // mGeneralHeaderLabel
         // 
         resources.ApplyResources(this.mGeneralHeaderLabel, "mGeneralHeaderLabel");
         this.mGeneralHeaderLabel.BorderStyle_ = HeaderLabel.Style.DottedLine;
         this.mGeneralHeaderLabel.Closed = false;
         this.mGeneralHeaderLabel.Name = "mGeneralHeaderLabel";
         // 
         // mDateTime
         // 
         resources.ApplyResources(this.mDateTime, "mDateTime");
         this.mDateTime.Name = "mDateTime";
         this.mDateTime.RowValue = "--";
         // 
         // mNTPClient
         // 
         resources.ApplyResources(this.mNTPClient, "mNTPClient");
         this.mNTPClient.Name = "mNTPClient";
         this.mNTPClient.RowValue = "--";
         // 
         // mNTPServers
         // 
         resources.ApplyResources(this.mNTPServers, "mNTPServers");
         this.mNTPServers.Name = "mNTPServers";
         this.mNTPServers.RowValue = "--";
         // 
         // mWarningNote
         // 
         resources.ApplyResources(this.mWarningNote, "mWarningNote");
         this.mWarningNote.Name = "mWarningNote";
         // 
         // mRefreshLink
         // 
         resources.ApplyResources(this.mRefreshLink, "mRefreshLink");
         this.mRefreshLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mRefreshLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mRefreshLink.Name = "mRefreshLink";
         this.mRefreshLink.TabStop = true;
         this.mRefreshLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mRefreshLink_LinkClicked);
         // 
         // mTimeSyncTooltip
         // 
         this.mTimeSyncTooltip.ShowAlways = true;
         // 
         // mDateTimeTimer
         // 
         this.mDateTimeTimer.Interval = 30000;
         this.mDateTimeTimer.Tick += new System.EventHandler(this.mDateTimeTimer_Tick);
         // 
         // TimeConfiguration
         // 
         this.Controls.Add(this.mRefreshLink);
         this.Controls.Add(this.mWarningNote);
         this.Controls.Add(this.mNTPServers);
         this.Controls.Add(this.mNTPClient);
         this.Controls.Add(this.mDateTime);
         this.Controls.Add(this.mGeneralHeaderLabel);
         this.Controls.Add(this.mPropertiesLinkLabel);
         this.Controls.Add(this.mHostLockerHeaderLabel);
         resources.ApplyResources(this, "$this");
         this.Name = "TimeConfiguration";
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion

      private HeaderLabel mHostLockerHeaderLabel;
      private EvteTo.CustomControls.LinkLabelEx mPropertiesLinkLabel;
      private HeaderLabel mGeneralHeaderLabel;
      /// <summary>
      /// The displayed date/time row, distinct from the mDatetime field, which holds the captured
      /// host value.
      /// </summary>
      private ConfigSummaryRow mDateTime;
      private ConfigSummaryRow mNTPClient;
      private ConfigSummaryRow mNTPServers;
      private Label mWarningNote;
      private EvteTo.CustomControls.LinkLabelEx mRefreshLink;
      private System.Windows.Forms.ToolTip mTimeSyncTooltip;
      /// <summary>
      /// Fires every 30000 ms (30 seconds) once UpdateDateTimeOnPage enables it, and is disabled
      /// again on cleanup.
      /// </summary>
      private Timer mDateTimeTimer;
      private IContainer components;
   }
}
