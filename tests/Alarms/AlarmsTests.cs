using System.Linq;
using System.Windows.Forms;
using Vmomi.Alarm;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.Alarms
{
    /// <summary>
    /// Alarms of the inventory's root against the server stand-in: the Alarms tab's definitions
    /// list follows the alarms declared there as the server adds and removes them; the new alarm
    /// dialog's editors hold a definition the user must finish.
    /// </summary>
    public class AlarmsTests : IClassFixture<StandInSession>
    {
        readonly StandInSession _session;

        public AlarmsTests(StandInSession session)
        {
            _session = session;
        }

        [Fact]
        public void ARemovedAlarmLeavesTheList()
        {
            var root = _session.Client.Service.ServiceInstanceContent.RootFolder;
            AlarmSpec spec = AlarmSpec.NewInstance();
            spec.Name = "Host state";
            // Declared on the root (beside the alarms the server has there) and on its hosts.
            spec.Expression = StateAlarmExpression.NewInstance();
            ((StateAlarmExpression)spec.Expression).Type = typeof(Vmomi.HostSystem);
            Vmomi.Alarm.Alarm alarm = _session.Client.Service.ServiceInstanceContent.AlarmManager.Create(root, spec);

            using (AlarmDefinitionList list = new AlarmDefinitionList())
            {
                list.VimContext = _session.ContextOf(root);
                int declared = root.GetDeclaredAlarmState().Count;
                StandInSession.WaitFor(() => list.Items.Count == declared);

                alarm.Remove();
                StandInSession.WaitFor(() => list.Items.Count == declared - 1);
            }
        }

        [Fact]
        public void TheEventTriggersOfferTheServersEventsOfTheMonitoredType()
        {
            // As the alarm dialog's event trigger view fills its list from the server's event
            // descriptions; the first event of a datacenter's, by name, is the new trigger's.
            using (var list = new VpxClient.Alarm.Trigger.Event.EventTriggerList())
            {
                list.Service = _session.Client.Service;
                list.SetEventDetails(_session.Client.Service.ServiceInstanceContent.EventManager.GetDescription().EventInfo);
                list.MonitorObjectType = VpxClient.Alarm.MonitorObjectType.Datacenter;
                ListViewItem row = list.AddDefaultItem();
                Assert.Equal(typeof(Vmomi.Event.GeneralEvent),
                    ((EventAlarmExpression)((EvteTo.CustomControls.ItemInfo)row.Tag).Tag).EventType);
            }
        }

        [Fact]
        public void ARightClickOnAnEmptyTriggerListOffersAddTrigger()
        {
            // As the new alarm dialog's Triggers tab, with no trigger yet.
            using (Form form = new Form())
            using (var list = new VpxClient.Alarm.Trigger.Event.EventTriggerList { Dock = DockStyle.Fill })
            {
                form.Controls.Add(list);
                form.Show();
                list.DoDefaultContextMenu(new System.Drawing.Point(10, 10));
                ToolStrip menu = list.MenuItemAddTrigger.Owner;
                Assert.True(menu != null && menu.Visible, "no menu offers Add Trigger");
                ((ToolStripDropDown)menu).Close();
                // Right-clicked a second time, the new menu shows Add Trigger, not blank.
                list.DoDefaultContextMenu(new System.Drawing.Point(10, 10));
                Assert.True(list.MenuItemAddTrigger.Visible, "Add Trigger shows blank");
                ((ToolStripDropDown)list.MenuItemAddTrigger.Owner).Close();
            }
        }

        [Fact]
        public void AnEventAlarmOpensWithItsEventTriggers()
        {
            // As Edit Settings opens an alarm of the root that monitors the datacenters' events.
            var root = _session.Client.Service.ServiceInstanceContent.RootFolder;
            AlarmSpec spec = AlarmSpec.NewInstance();
            spec.Name = "Datacenter events";
            EventAlarmExpression trigger = EventAlarmExpression.NewInstance();
            trigger.EventType = typeof(Vmomi.Event.GeneralEvent);
            trigger.ObjectType = typeof(Vmomi.Datacenter);
            spec.Expression = trigger;
            spec.Setting = AlarmSetting.NewInstance();
            using (var form = new VpxClient.Alarm.AlarmEdit(root, spec, root, new VpxClient.Alarm.Configuration.Impl.AlarmConfigurationImpl()))
            {
                ListView list = (ListView)form.Controls.Find("mEventTriggerList", true).Single();
                StandInSession.WaitFor(() => list.Items.Count == 1);
            }
        }

        // A host's counter in percent, with a warning of 75 and an alert of 90.
        static VpxClient.Alarm.Configuration.Impl.MetricTriggerDefinitionImpl HostCounter(string name, int id)
        {
            return new VpxClient.Alarm.Configuration.Impl.MetricTriggerDefinitionImpl
            {
                MonitorObjectType = typeof(Vmomi.HostSystem), Name = name, Unit = "%", CounterId = id,
                MinValue = 0, MaxValue = 100, DefaultWarningValue = 75, DefaultAlertValue = 90, UiToApiValueFactor = 100
            };
        }

        // The new alarm dialog's trigger view, showing expression, of a configuration that holds counter.
        VpxClient.Alarm.Trigger.MetricState.MetricStateTriggerView MetricTriggerView(
            VpxClient.Alarm.Configuration.Impl.MetricTriggerDefinitionImpl counter, AlarmExpression expression)
        {
            var configuration = new VpxClient.Alarm.Configuration.Impl.AlarmConfigurationImpl();
            configuration.TriggerList.Triggers.Add(counter);
            var view = new VpxClient.Alarm.Trigger.MetricState.MetricStateTriggerView { Dock = DockStyle.Fill };
            view.AlarmConfiguration = configuration;
            view.Service = _session.Client.Service;
            view.SetAlarmExpression(expression);
            return view;
        }

        [Fact]
        public void AMetricTriggersWarningThatIsNoNumberIsRefused()
        {
            // As the new alarm dialog's triggers: a host's CPU usage above a warning of 75 %, and
            // "abc" typed in as the warning.
            var cpu = HostCounter("CPU Usage", 2);
            var trigger = (MetricAlarmExpression)cpu.CreateAlarmExpression();
            using (var view = MetricTriggerView(cpu, trigger))
            {
                var list = view.Controls.OfType<VpxClient.Alarm.Trigger.MetricState.MetricStateTriggerList>().Single();
                ListViewItem row = list.Items[0];

                list.DoEndEdit(row, row.SubItems[2], "abc", null);

                Assert.Equal("75", row.SubItems[2].Text);
                Assert.Equal(7500, trigger.Yellow);
            }
        }

        [Fact]
        public void AMetricTriggerWithoutDurationOpensNoEditorOnItsWarningDuration()
        {
            // As the new alarm dialog's triggers: a counter without durations, F2 on the warning
            // duration cell.
            var counter = HostCounter("Counter 1", 1);
            using (Form form = new Form())
            using (var view = MetricTriggerView(counter, counter.CreateAlarmExpression()))
            {
                form.Controls.Add(view);
                form.Show();
                var list = view.Controls.OfType<VpxClient.Alarm.Trigger.MetricState.MetricStateTriggerList>().Single();

                list.CreateTextBox(list.Items[0], 3);

                Assert.Null(list.EditControl);
            }
        }

        [Fact]
        public void AnAlarmsTriggerConditionsStayOpenAfterTheMessageOnAConditionWithoutArgument()
        {
            // As the new alarm dialog opens them for a custom event, with a condition not filled in.
            var comparisons = new EventAlarmExpression.ComparisonArray();
            var condition = EventAlarmExpression.Comparison.NewInstance();
            condition.Operator = "equals";
            comparisons.Append(condition);
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
            bool openAfterOk = false;
            try
            {
                using (var dialog = new VpxClient.Alarm.Trigger.Event.TriggerConditionsEdit(null, comparisons, true))
                using (Timer timer = new Timer { Interval = 200 })
                {
                    int ticks = 0;
                    timer.Tick += delegate
                    {
                        if (++ticks == 1)
                        {
                            ((Button)dialog.Controls.Find("mButtonOk", true).Single()).PerformClick();
                            return;
                        }
                        timer.Stop();
                        openAfterOk = dialog.Visible;
                        dialog.DialogResult = DialogResult.Cancel;
                    };
                    dialog.Shown += delegate { timer.Start(); };
                    dialog.ShowDialog();
                }
            }
            finally
            {
                VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = true;
            }
            Assert.True(openAfterOk);
        }
    }
}
