/*
 * Builds an HA settings page in code and ties its controls to an IClusterDasEditor through a
 * ControlBinder, so the check box, radio groups and numeric boxes read and write the editor's
 * values. The constructor lays out three titled sections in a top-down scrolling panel. Initialize
 * then binds the controls and subscribes to the editor's admission-control state and policy
 * choice, so that either change re-runs UpdatePolicyControls. The failover hosts button edits the
 * host set in a dialog and writes it back to the editor.
 */
using System;
using System.Windows.Forms;
using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;

namespace VpxClient.Cluster.ClusterProperties.DAS
{
   /// <summary>
   /// The HA page of the cluster settings and of the new cluster wizard: host monitoring, and
   /// admission control with its policy (host failures the cluster tolerates, a percentage of the
   /// cluster's resources kept for failover, or failover hosts), bound to the HA editor given to
   /// Initialize. The policy's fields are enabled only under admission control and for the policy
   /// chosen.
   /// </summary>
   public class ClusterDasHostMonitoringControl : UserControl
   {
      private IClusterDasEditor mEditor;
      /// <summary>
      /// Initialize calls UnbindAll on it first, so controls bound to an earlier editor are
      /// released before the new editor is bound.
      /// </summary>
      private readonly ControlBinder mControlBinder = new ControlBinder();
      private bool mEditExistingCluster = true;

      private readonly FlowLayoutPanel mPanel = new FlowLayoutPanel();
      private readonly CheckBox mCheckBoxHostMonitoring = new CheckBox();
      private readonly RadioButton mRadioAdmissionOn = new RadioButton();
      private readonly RadioButton mRadioAdmissionOff = new RadioButton();
      private readonly RadioButton mRadioFailoverLevel = new RadioButton();
      private readonly NumericUpDown mNumericFailoverLevel = new NumericUpDown();
      private readonly RadioButton mRadioClusterPercentage = new RadioButton();
      private readonly NumericUpDown mNumericPercentageCpu = new NumericUpDown();
      private readonly NumericUpDown mNumericPercentageMemory = new NumericUpDown();
      private readonly RadioButton mRadioFailoverHost = new RadioButton();
      private readonly Button mButtonFailoverHosts = new Button();
      private readonly Label mLabelFailoverHosts = new Label();

      public ClusterDasHostMonitoringControl()
      {
         mPanel.Dock = DockStyle.Fill;
         mPanel.FlowDirection = FlowDirection.TopDown;
         mPanel.WrapContents = false;
         mPanel.AutoScroll = true;

         mCheckBoxHostMonitoring.Text = Resource.GetString("NewClusterWizard.HAService.HostMonitoring");
         mRadioAdmissionOn.Text = Resource.GetString("NewClusterWizard.HAPg.AdmissionControl.On");
         mRadioAdmissionOff.Text = Resource.GetString("NewClusterWizard.HAPg.AdmissionControl.Off");
         mRadioFailoverLevel.Text = Resource.GetString("NewClusterWizard.HAPg.FailoverLevelPolicy");
         mRadioClusterPercentage.Text = Resource.GetString("NewClusterWizard.HAPg.ClusterPercentagePolicy");
         mRadioFailoverHost.Text = Resource.GetString("NewClusterWizard.HAPg.FailoverHostPolicy");
         mButtonFailoverHosts.Text = Resource.GetString("NewClusterWizard.HAPg.FailoverHost");
         // The radio group binder reads each button's policy index from its Tag.
         mRadioFailoverLevel.Tag = 0;
         mRadioClusterPercentage.Tag = 1;
         mRadioFailoverHost.Tag = 2;
         // Auto-sizing lets each control take the width of its localized text.
         foreach (Control c in new Control[] { mCheckBoxHostMonitoring, mRadioAdmissionOn, mRadioAdmissionOff,
                  mRadioFailoverLevel, mRadioClusterPercentage, mRadioFailoverHost, mButtonFailoverHosts, mLabelFailoverHosts })
         {
            c.AutoSize = true;
         }

         // The two admission control choices and the three policies are two radio groups.
         Panel admission = Group(Resource.GetString("NewClusterWizard.HAPg.AdmissionControl"), mRadioAdmissionOn, mRadioAdmissionOff);
         Panel policy = Group(Resource.GetString("NewClusterWizard.HAPg.AdmissionControlPolicy"),
            mRadioFailoverLevel, mNumericFailoverLevel, mRadioClusterPercentage, mNumericPercentageCpu,
            mNumericPercentageMemory, mRadioFailoverHost, mButtonFailoverHosts, mLabelFailoverHosts);
         // The flow panel stacks sections in the order they are added: host monitoring, then
         // admission control, then the policy.
         mPanel.Controls.Add(Group(Resource.GetString("NewClusterWizard.HAPg.HM"), mCheckBoxHostMonitoring));
         mPanel.Controls.Add(admission);
         mPanel.Controls.Add(policy);
         Controls.Add(mPanel);

         mButtonFailoverHosts.Click += new EventHandler(OnFailoverHostsClick);
      }

      [System.ComponentModel.Description("Whether editing an existing or new cluster."), System.ComponentModel.Category("Behavior")]
      public bool EditExistingCluster
      {
         get { return mEditExistingCluster; }
         set { mEditExistingCluster = value; }
      }

      /// <summary>
      /// A null editor leaves every control unbound and returns before UpdatePolicyControls runs.
      /// </summary>
      public void Initialize(IClusterDasEditor editor)
      {
         mControlBinder.UnbindAll();
         mEditor = editor;
         if (mEditor == null)
         {
            return;
         }
         // The binder is given a check box for one flag, an on/off radio pair for a boolean state,
         // three radios for the policy choice, and numeric boxes for the counts and percentages.
         mControlBinder.Bind(mEditor.HostMonitoringRunning, mCheckBoxHostMonitoring);
         mControlBinder.Bind(mEditor.AdmissionControlEnabled, mRadioAdmissionOn, mRadioAdmissionOff);
         mControlBinder.Bind(mEditor.AdmissionControlPolicy, mRadioFailoverLevel, mRadioClusterPercentage, mRadioFailoverHost);
         mControlBinder.Bind(mEditor.FailoverLevel, mNumericFailoverLevel);
         mControlBinder.Bind(mEditor.FailoverClusterPercentageCpu, mNumericPercentageCpu);
         mControlBinder.Bind(mEditor.FailoverClusterPercentageMemory, mNumericPercentageMemory);
         mEditor.AdmissionControlEnabled.StateChanged += new EventHandler(OnPolicyChanged);
         mEditor.AdmissionControlPolicy.ChoiceChanged += new EventHandler(OnPolicyChanged);
         // This runs once here so the enabled state matches the editor's current values without
         // waiting for a change event.
         UpdatePolicyControls();
      }

      /// <summary>
      /// Radio buttons in the same container exclude each other, so each Group call forms its own
      /// radio group. The inner flow panel is placed at the box's display rectangle so it sits
      /// below the title, and the box is returned inside an auto-sized plain panel.
      /// </summary>
      private static Panel Group(string title, params Control[] controls)
      {
         GroupBox box = new GroupBox();
         box.Text = title;
         box.AutoSize = true;
         FlowLayoutPanel inner = new FlowLayoutPanel();
         inner.FlowDirection = FlowDirection.TopDown;
         inner.WrapContents = false;
         inner.AutoSize = true;
         inner.Location = box.DisplayRectangle.Location;
         inner.Controls.AddRange(controls);
         box.Controls.Add(inner);
         Panel holder = new Panel();
         holder.AutoSize = true;
         holder.Controls.Add(box);
         return holder;
      }

      private void OnPolicyChanged(object sender, EventArgs e)
      {
         UpdatePolicyControls();
      }

      /// <summary>
      /// Example: with admission control on and policy 1, all three policy radios and both
      /// percentage boxes are enabled, while the failover level box and the hosts button are
      /// disabled. With admission control off, all of them are disabled.
      /// </summary>
      private void UpdatePolicyControls()
      {
         bool admission = mEditor.AdmissionControlEnabled.State;
         int policy = mEditor.AdmissionControlPolicy.GetChoice();
         mRadioFailoverLevel.Enabled = mRadioClusterPercentage.Enabled = mRadioFailoverHost.Enabled = admission;
         mNumericFailoverLevel.Enabled = admission && policy == 0;
         mNumericPercentageCpu.Enabled = mNumericPercentageMemory.Enabled = admission && policy == 1;
         mButtonFailoverHosts.Enabled = admission && policy == 2;
         // The label joins the failover host set's Values with a comma and a space, and is empty
         // when the editor holds no set.
         mLabelFailoverHosts.Text = mEditor.FailoverHosts == null ? string.Empty
            : string.Join(", ", new System.Collections.Generic.List<string>(mEditor.FailoverHosts.Values).ToArray());
      }

      private void OnFailoverHostsClick(object sender, EventArgs e)
      {
         using (ClusterFailoverHostsForm form = new ClusterFailoverHostsForm(mEditor.AllHosts, mEditor.FailoverHosts))
         {
            // Only OK writes the chosen set back to the editor and refreshes the label; any other
            // result leaves the editor as it was.
            if (form.ShowDialog(ParentForm) == DialogResult.OK)
            {
               mEditor.FailoverHosts = form.FailoverHosts;
               UpdatePolicyControls();
            }
         }
      }
   }
}
