using System;
using System.Windows.Forms;

using QuabeVia;
using QuabeVia.Utils;

using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;


namespace VpxClient.VMConfig
{
   /// <summary>
   /// Page for the standby action and per-NIC wake-on-LAN. The state is decided once in the
   /// constructor by ExamineOptions. None means the page must not be shown, and Activate and
   /// GetSummary assert against it.
   /// </summary>
   public class OPPowerManagement : GenericPage
   {
      /// <summary>
      /// Vertical gap in pixels between NIC checkboxes that are stacked at run time.
      /// </summary>
      private const int COMBOBOX_MARGIN = 2;       // Margin between NIC checkboxes.
      private const int GROUPBOX_BOTTOM_MARGIN = 5;// Margin at the bottom of the groupbox.

               System.ComponentModel.IContainer  components;
               System.Windows.Forms.GroupBox     grpFull;
               System.Windows.Forms.GroupBox     grpNoWake;
               System.Windows.Forms.Label        static1;
               System.Windows.Forms.Label        static2;
               System.Windows.Forms.CheckBox     chkWake1;
               System.Windows.Forms.Label        static3;
               System.Windows.Forms.RadioButton  radFullSuspend;
               System.Windows.Forms.RadioButton  radFullContinue;
               System.Windows.Forms.RadioButton  radNoWakeContinue;
               System.Windows.Forms.RadioButton  radNoWakeSuspend;
               /// <summary>
               /// False when the only visible box is the "no NICs" message, which carries no
               /// cookie. OnNICChecked relies on this to ignore that box.
               /// </summary>
               private bool                      mNICsPresent;

   protected   States                            mState;
   private     Vmomi.Vm.Device.VirtualPCNet32Option    mOptVlance;
   private     Vmomi.Vm.Device.VirtualVmxnetOption     mOptVmxnet;
               private Vmomi.Vm.Device.VirtualE1000Option  mOptE1000;
               private Vmomi.Vm.Device.VirtualE1000eOption mOptE1000e;
   protected   string                            mSummarySuspend;
   protected   string                            mSummaryStandby;
               /// <summary>
               /// The constructor adds chkWake1 as entry 0, so the array is never empty.
               /// PopulateNics depends on that for index 0 and index nicCount - 1.
               /// </summary>
               VpxClient.Common.Controls.CheckboxArray  mNICBoxes = new VpxClient.Common.Controls.CheckboxArray();

      public States State { get { return mState; } }

      public enum States {
         None      = 0,                 // case where no settings are supported
         NoWake    = 1,                 // case where there's no wake-on-LAN support
         Full      = 2,                 // case where there is full wake-on-LAN support
      };

      /// <summary>
      /// Populate our checkbox array with stuff from the configspec.
      /// </summary>
      protected void PopulateNics()
      {
         // Fills one checkbox per Ethernet card in OutSpec that is not being removed. Boxes are
         // reused across activations, new ones are appended when needed, and leftovers are hidden.
         int                nicCount = 0;
         Vmomi.Vm.Device.VirtualEthernetCard    card;
         CheckboxCookie     cookie;
         string             labelText;
         string             backingSummary;
         CheckBox           lastBox, newBox;

         foreach (Vmomi.Vm.Device.VirtualDeviceSpec ds in mCE.OutSpec.DeviceChange)
         {
            // Skip devices that are being removed.
            if (ds.Operation_.HasValue && (ds.Operation_ == Vmomi.Vm.Device.VirtualDeviceSpec.Operation.remove))
               continue;

            if (ds.Device is Vmomi.Vm.Device.VirtualEthernetCard)
            {
               card = ds.Device as Vmomi.Vm.Device.VirtualEthernetCard;
               cookie = new CheckboxCookie(card);
               mNICsPresent = true;

               // Determine the label of the checkbox.
               if (ds.Device.DeviceInfo != null && ds.Device.DeviceInfo.Label != string.Empty)
                  labelText = ds.Device.DeviceInfo.Label;
               else
                  labelText = Resource.GetString("VMConfig.OPPowerManagement.NewNIC");

               // Append a description of the device backing to the label, if it exists.
               backingSummary = GetDeviceBackingSummary(card);
               if (!string.IsNullOrEmpty(backingSummary))
                  labelText = string.Format(Resource.GetString("VMConfig.OPPowerManagement.NicBackingSummaryFormat"), labelText, backingSummary);

               // Create a new checkbox if we run out of checkboxes.
               if (nicCount == mNICBoxes.Count)
               {
                  lastBox = mNICBoxes[nicCount - 1];
                  newBox = new CheckBox();
                  newBox.Size = lastBox.Size;
                  newBox.Location = new System.Drawing.Point(lastBox.Location.X, lastBox.Location.Y + lastBox.Height + COMBOBOX_MARGIN);
                  newBox.CheckedChanged += new EventHandler(OnNICChecked);
                  grpFull.Controls.Add(newBox);
                  mNICBoxes.Add(newBox);
               }

               // add a checkbox representing this option
               mNICBoxes[nicCount].Visible = true;
               mNICBoxes[nicCount].Tag     = cookie;
               mNICBoxes[nicCount].Text    = labelText;
               // Editable only if the card type supports wake-on-LAN, "continue" is selected and
               // the VM is powered off.
               mNICBoxes[nicCount].Enabled = (cookie.supported && radFullContinue.Checked && mCE.VMPowerState == Vmomi.VirtualMachine.PowerState.poweredOff);
               // Under suspend the box shows unchecked whatever the card's own flag is.
               mNICBoxes[nicCount].Checked = (cookie.supported && radFullContinue.Checked && (bool)cookie.card.WakeOnLanEnabled);
               nicCount++;
            }
         }//foreach

         // if there are no nics at all, put in a message about that and grey the checkboxes
         if (nicCount == 0)
         {
            // Box 0 becomes the message. nicCount is still incremented so the resize and the
            // hiding loop count it.
            mNICsPresent = false;
            mNICBoxes[0].Visible = true;
            mNICBoxes[0].Text    = Resource.GetString("VMConfig.OPPowerManagement.NoNICSPresent");
            mNICBoxes[0].Enabled = false;
            mNICBoxes[0].Checked = false;
            nicCount++;
         }

         // resize groupbox
         grpFull.Size = new System.Drawing.Size(grpFull.Width, mNICBoxes[nicCount - 1].Bottom + GROUPBOX_BOTTOM_MARGIN);

         // turn off remaining checkboxes
         while (nicCount < mNICBoxes.Count)
            mNICBoxes[nicCount++].Visible = false;
      }//PopulateNics

      /// <summary>
      /// Get a human-readable summary of the virtual NIC backing.
      /// </summary>
      private string GetDeviceBackingSummary(Vmomi.Vm.Device.VirtualEthernetCard vnic)
      {
         // Stays empty when the backing is neither a device nor a distributed port, or when no
         // portgroup or switch matches. The caller then shows the plain label.
         string backingSummary = string.Empty;

         // Build a string naming the backing
         if (vnic.Backing is Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo)
         {
            Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo backingInfo;
            backingInfo = vnic.Backing as Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo;

            backingSummary = backingInfo.DeviceName;
         }
         else if (vnic.Backing is Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo)
         {
            Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo backingInfo;
            backingInfo = vnic.Backing as Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo;

            if (backingInfo.Port != null)
            {
               // A portgroup key takes precedence. The port key is consulted only when there is no
               // portgroup key.
               if (!string.IsNullOrEmpty(backingInfo.Port.PortgroupKey) && mCE.Target.DistributedVirtualPortgroup != null)
               {
                  foreach (Vmomi.Dvs.DistributedVirtualPortgroupInfo portgroup in mCE.Target.DistributedVirtualPortgroup)
                  {
                     if (portgroup.PortgroupKey == backingInfo.Port.PortgroupKey)
                     {
                        backingSummary = portgroup.PortgroupName;
                        break;
                     }
                  }
               }
               else if (!string.IsNullOrEmpty(backingInfo.Port.PortKey) && mCE.Target.DistributedVirtualSwitch != null)
               {
                  foreach (Vmomi.Dvs.DistributedVirtualSwitchInfo vds in mCE.Target.DistributedVirtualSwitch)
                  {
                     // The switch is matched by UUID. The label shows its name together with the
                     // port key.
                     if (vds.SwitchUuid == backingInfo.Port.SwitchUuid)
                     {
                        // Append the DV port ID to the DVS name.
                        backingSummary = string.Format(Resource.GetString("VMConfig.OPPowerManagement.DVPortFormat"),
                                                       VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(vds.SwitchName), backingInfo.Port.PortKey);
                        break;
                     }
                  }
               }
            }
         }

         return backingSummary;
      }//GetDeviceBackingSummary

      /// <summary>
      /// PM's sort-of a config-spec editor, so this is overridden from the
      /// base class. (This is because it's an options page, so by default we
      /// just shove the options in the page constructor, but it actually *does*
      /// have a configspec component.)
      /// </summary>
      public override void Activate(EvteTo.CustomControls.ListViewEx list, ListViewItem item)
      {
         VpxDebug.Assert(mState != States.None);

         base.Activate(list, item);

         Vmomi.Vm.DefaultPowerOpInfo.StandbyActionType  action;
         bool                 suspend;

         // Only checkpoint counts as suspend. Any other standby action is shown as "continue".
         action = ConfigHelpers.StandbyActionFromString(mCE.OutSpec.PowerOpInfo.StandbyAction);
         suspend = (action == Vmomi.Vm.DefaultPowerOpInfo.StandbyActionType.checkpoint);

         if (mState == States.NoWake)
         {
            grpFull.Visible    = false;
            grpNoWake.Visible  = true;

            radNoWakeSuspend.Checked  = suspend;
            radNoWakeContinue.Checked = ! suspend;
            grpNoWake.Enabled = this.mCE.Privileges.Settings;

            // Disable power settings except when the VM is powered off.
            if( this.mCE.VMPowerState != Vmomi.VirtualMachine.PowerState.poweredOff)
            {
               radNoWakeSuspend.Enabled = false;
               radNoWakeContinue.Enabled = false;
            }
         }
         else
         {
            grpFull.Visible    = true;
            grpNoWake.Visible  = false;

            radFullSuspend.Checked  = suspend;
            radFullContinue.Checked = !suspend;
            // Must run after radFullContinue is set, because PopulateNics reads it to enable and
            // check the boxes.
            PopulateNics();
            // The group requires the settings privilege. The radios are also locked unless the VM
            // is powered off.
            grpFull.Enabled = this.mCE.Privileges.Settings;

            // Disable power settings except when the VM is powered off.
            if( this.mCE.VMPowerState != Vmomi.VirtualMachine.PowerState.poweredOff)
            {
               radFullSuspend.Enabled = false;
               radFullContinue.Enabled = false;
            }
         }

         // The handlers write to the spec only once this is set. This keeps events raised while
         // the controls are filled on first activation from being taken as user input.
         mIsActivated = true;
      }//Activate

      public OPPowerManagement()
      {
         InitializeComponent();
      }

      public OPPowerManagement(ConfigEditor ce): base(ce)
      {
         InitializeComponent();
         mName = Resource.GetString("CfgEdit.OPPowerManagement.PowerManagement");
         mSummarySuspend = Resource.GetString("CfgEdit.OPPowerManagement.SummarySuspend");
         mSummaryStandby = Resource.GetString("CfgEdit.OPPowerManagement.SummaryStandby");

         mNICBoxes.Add(chkWake1);

         // The state is computed once from ce.Options and ce.OutSpec and is not recomputed on
         // later activations.
         mState = ExamineOptions(ce.Options, ce.OutSpec);

         // Both groups share one position, and Activate shows only one of them.
         grpNoWake.Location = grpFull.Location;

         mHelpID = "IDH_OPT_MANAGE";
      }//ctor

      /// <summary>
      /// Checks in order: no S1 ACPI support gives None, a guest OS without wake-on-LAN gives
      /// NoWake, and otherwise the result is Full if any NIC option type supports it. As a side
      /// effect it fills the static CheckboxCookie options, which must be set before any cookie is
      /// built.
      /// </summary>
      protected States ExamineOptions(Vmomi.Vm.ConfigOption option, Vmomi.Vm.ConfigSpec spec)
      {
         // throw the page if the env does not support wol
         if (!option.Capabilities.S1AcpiManagementSupported)
         {
            Log.Trace("OPPowerManagement: S1ACPI is not supported in this environment.");
            return States.None;
         }

         // throw the page if the env says it's not creating the right kind of guest
         Vmomi.Vm.GuestOsDescriptor goInfo = ConfigHelpers.FindGOS(spec.GuestId, option, true /*returnNULL*/);
         if (goInfo == null || !goInfo.SupportsWakeOnLan)
         {
            Log.Trace("OPPowerManagement: Environment shows the GOS does not support wake-on-lan, hiding that part of the page.");
            return States.NoWake;
         }

         bool wol = false;
         Vmomi.Vm.Device.VirtualEthernetCardOption card;

         foreach (Vmomi.Vm.Device.VirtualDeviceOption devOption in option.HardwareOptions.VirtualDeviceOption)
         {
            if (devOption is Vmomi.Vm.Device.VirtualEthernetCardOption)
            {
               card = (Vmomi.Vm.Device.VirtualEthernetCardOption)devOption;
               if (card is Vmomi.Vm.Device.VirtualPCNet32Option)
               {
                  mOptVlance = (Vmomi.Vm.Device.VirtualPCNet32Option)(card as Vmomi.Vm.Device.VirtualPCNet32Option);
                  if (mOptVlance.WakeOnLanEnabled.Supported)
                     wol = true;

                  // These are static fields, so the most recently examined options apply to every
                  // cookie.
                  CheckboxCookie.sOptVlance = mOptVlance;
               }

               else if (card is Vmomi.Vm.Device.VirtualVmxnetOption)
               {
                  mOptVmxnet = (Vmomi.Vm.Device.VirtualVmxnetOption)(card as Vmomi.Vm.Device.VirtualVmxnetOption);
                  if (mOptVmxnet.WakeOnLanEnabled.Supported)
                     wol = true;

                  CheckboxCookie.sOptVmxnet = mOptVmxnet;
               }

               else if (card is Vmomi.Vm.Device.VirtualE1000Option)
               {
                  mOptE1000 = (Vmomi.Vm.Device.VirtualE1000Option)(card as Vmomi.Vm.Device.VirtualE1000Option);
                  if (mOptE1000.WakeOnLanEnabled.Supported)
                     wol = true;

                  CheckboxCookie.sOptE1000 = mOptE1000;
               }

               else if (card is Vmomi.Vm.Device.VirtualE1000eOption)
               {
                  mOptE1000e = (Vmomi.Vm.Device.VirtualE1000eOption)(card as Vmomi.Vm.Device.VirtualE1000eOption);
                  if (mOptE1000e.WakeOnLanEnabled.Supported)
                     wol = true;

                  CheckboxCookie.sOptE1000e = mOptE1000e;
               }
            }
         }

         VpxDebug.Assert(mOptVlance != null, "backend-supplied options are missing vlance, tell Corvin");
         VpxDebug.Assert(mOptVmxnet != null, "backend-supplied options are missing vmxnet, tell Corvin");

         // One supporting NIC type is enough for Full. Cards of other types get disabled boxes
         // through cookie.supported.
         if (wol)
         {
            return States.Full;
         }

         // do not support both types of NIC
         Log.Trace("OPPowerManagement: Environment shows neither NIC type supports wake-on-lan, hiding that part of the page.");
         return States.NoWake;
      }//ExamineOptions

      /// <summary>
      /// Get a description of the current state of this option's display.
      /// </summary>
      public override string GetSummary()
      {
         // Checkpoint gives the suspend summary, and every other action gives the standby summary.
         VpxDebug.Assert(mState != States.None, "Page summarized when it shouldn't be shown");

         Vmomi.Vm.DefaultPowerOpInfo.StandbyActionType  action;

         action = ConfigHelpers.StandbyActionFromString(mCE.OutSpec.PowerOpInfo.StandbyAction);

         if (Vmomi.Vm.DefaultPowerOpInfo.StandbyActionType.checkpoint == action)
            return mSummarySuspend;
         else
            return mSummaryStandby;
      }//GetSummary

      /// <summary>
      /// Override the Dispose to clean up the component list.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if (components != null)
               components.Dispose();
         }

         base.Dispose( disposing );
      }//Dispose

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPPowerManagement));
         this.grpFull = new System.Windows.Forms.GroupBox();
         this.chkWake1 = new System.Windows.Forms.CheckBox();
         this.static2 = new System.Windows.Forms.Label();
         this.radFullContinue = new System.Windows.Forms.RadioButton();
         this.radFullSuspend = new System.Windows.Forms.RadioButton();
         this.static1 = new System.Windows.Forms.Label();
         this.grpNoWake = new System.Windows.Forms.GroupBox();
         this.radNoWakeContinue = new System.Windows.Forms.RadioButton();
         this.radNoWakeSuspend = new System.Windows.Forms.RadioButton();
         this.static3 = new System.Windows.Forms.Label();
         this.grpFull.SuspendLayout();
         this.grpNoWake.SuspendLayout();
         this.SuspendLayout();
         //
         // grpFull
         //
         this.grpFull.Controls.Add(this.chkWake1);
         this.grpFull.Controls.Add(this.static2);
         this.grpFull.Controls.Add(this.radFullContinue);
         this.grpFull.Controls.Add(this.radFullSuspend);
         this.grpFull.Controls.Add(this.static1);
         resources.ApplyResources(this.grpFull, "grpFull");
         this.grpFull.Name = "grpFull";
         this.grpFull.TabStop = false;
         //
         // chkWake1
         //
         resources.ApplyResources(this.chkWake1, "chkWake1");
         this.chkWake1.Name = "chkWake1";
         this.chkWake1.CheckedChanged += new EventHandler(this.OnNICChecked);
         // 
         // static2
         //
         resources.ApplyResources(this.static2, "static2");
         this.static2.Name = "static2";
         //
         // radFullContinue
         //
         resources.ApplyResources(this.radFullContinue, "radFullContinue");
         this.radFullContinue.Name = "radFullContinue";
         this.radFullContinue.CheckedChanged += new EventHandler(this.OnActionChecked);
         //
         // radFullSuspend
         //
         resources.ApplyResources(this.radFullSuspend, "radFullSuspend");
         this.radFullSuspend.Name = "radFullSuspend";
         this.radFullSuspend.CheckedChanged += new EventHandler(this.OnActionChecked);
         //
         // static1
         //
         resources.ApplyResources(this.static1, "static1");
         this.static1.Name = "static1";
         //
         // grpNoWake
         //
         this.grpNoWake.Controls.Add(this.radNoWakeContinue);
         this.grpNoWake.Controls.Add(this.radNoWakeSuspend);
         this.grpNoWake.Controls.Add(this.static3);
         resources.ApplyResources(this.grpNoWake, "grpNoWake");
         this.grpNoWake.Name = "grpNoWake";
         this.grpNoWake.TabStop = false;
         //
         // radNoWakeContinue
         //
         resources.ApplyResources(this.radNoWakeContinue, "radNoWakeContinue");
         this.radNoWakeContinue.Name = "radNoWakeContinue";
         this.radNoWakeContinue.CheckedChanged += new EventHandler(this.OnActionChecked);
         //
         // radNoWakeSuspend
         //
         resources.ApplyResources(this.radNoWakeSuspend, "radNoWakeSuspend");
         this.radNoWakeSuspend.Name = "radNoWakeSuspend";
         this.radNoWakeSuspend.CheckedChanged += new EventHandler(this.OnActionChecked);
         //
         // static3
         //
         resources.ApplyResources(this.static3, "static3");
         this.static3.Name = "static3";
         //
         // OPPowerManagement
         //
         this.Controls.Add(this.grpNoWake);
         this.Controls.Add(this.grpFull);
         this.Name = "OPPowerManagement";
         this.grpFull.ResumeLayout(false);
         this.grpNoWake.ResumeLayout(false);
         this.ResumeLayout(false);
      }//InitializeComponent

      /// <summary>
      /// reflect changes in the checkboxes/radio buttons in the config spec
      /// </summary>

      void OnActionChecked(Object sender, System.EventArgs e)
      {
         // Each click raises this for both radios of a pair, one unchecking and one checking. Both
         // runs write the same result.
         if (mIsActivated)
         {
            bool suspend;

            // The visible group tells which radio pair holds the choice.
            if (grpFull.Visible)
            {
               suspend = radFullSuspend.Checked;
               CheckboxCookie cookie;

               foreach (CheckBox box in mNICBoxes)
               {
                  if (!box.Visible)
                     continue;

                  cookie = box.Tag as CheckboxCookie;

                  // it's the NoNICsPresent checkbox
                  if (null == cookie)
                  {
                     // A box without a cookie is the "no NICs" message, and it stays disabled.
                     box.Enabled = false;
                     continue;
                  }

                  // Suspend disables and unchecks every box. Because the handler is muted, the
                  // card flags are kept, so switching back to "continue" restores the earlier
                  // checks.
                  box.Enabled = cookie.supported && !suspend;
                  // The assignment below triggers OnNICChecked, which will cause a TouchDevice and possibly
                  // an AddDevice. In this case, we *don't* want the AddDevice, as all that happened is that
                  // the user clicked on a VM power setting option. Therefore, we bracket this action with
                  // mIsActivated, which doesn't allow the users to set power bits unless the dialog is shown
                  // already (i.e. a genuine user click.)
                  mIsActivated = false;
                  box.Checked = box.Enabled && (bool)cookie.card.WakeOnLanEnabled;
                  mIsActivated = true;
               }//foreach
            }
            else
            {
               VpxDebug.Assert(grpNoWake.Visible);
               suspend = radNoWakeSuspend.Checked;
            }

            // store the chosen standby action
            if (suspend)
               mCE.OutSpec.PowerOpInfo.StandbyAction = ConfigHelpers.StandbyActionToString(Vmomi.Vm.DefaultPowerOpInfo.StandbyActionType.checkpoint);
            else
               mCE.OutSpec.PowerOpInfo.StandbyAction = ConfigHelpers.StandbyActionToString(Vmomi.Vm.DefaultPowerOpInfo.StandbyActionType.guestStandby);

            // Refreshes this page's row in the summary list.
            mCE.UpdateSummary(mList, mListItem);
         }
      }//OnActionChecked

      /// <summary>
      /// reflect changes in the VirtualEthernetCard wake-on-LAN flag
      /// </summary>

      void OnNICChecked(Object sender, System.EventArgs e)
      {
         // mNICsPresent keeps the message box, which has no card, from reaching the cookie code.
         if (mIsActivated && mNICsPresent)
         {
            CheckBox       box = sender as CheckBox;
            CheckboxCookie cookie;

            VpxDebug.Assert(box != null);
            cookie = box.Tag as CheckboxCookie;
            VpxDebug.Assert(cookie != null);
            VpxDebug.Assert(box.Visible);

            cookie.card.WakeOnLanEnabled = box.Checked;

            // Marks the card as changed in the config editor.
            mCE.TouchDevice(cookie.card);
         }
      }//OnNICChecked

      /// <summary>
      /// As we do with the options page, a full ConfigOption.VirtualEthernetCardOption
      /// object per item on the checkbox array is overkill. For this, store more config-
      /// spec specific stuff (though we do keep track of what device options we got from
      /// the backend at creation-time).
      /// </summary>
      protected class CheckboxCookie
      {
         // static options that don't change that pass onto each cookie
         public static Vmomi.Vm.Device.VirtualPCNet32Option   sOptVlance;
         public static Vmomi.Vm.Device.VirtualVmxnetOption    sOptVmxnet;
         public static Vmomi.Vm.Device.VirtualE1000Option    sOptE1000;
         public static Vmomi.Vm.Device.VirtualE1000eOption    sOptE1000e;

         // specific to this card
         public Vmomi.Vm.Device.VirtualEthernetCard           card;
         /// <summary>
         /// The option matching this card's type, taken from the static options that ExamineOptions
         /// filled.
         /// </summary>
         public Vmomi.Vm.Device.VirtualEthernetCardOption     option;
         public bool                supported;

         /// <summary>
         /// treat as the ctor
         /// </summary>
         public CheckboxCookie(Vmomi.Vm.Device.VirtualEthernetCard c)
         {
            // The option is chosen by the card's runtime type. supported is a snapshot taken at
            // construction.
            card = c;

            if (c is Vmomi.Vm.Device.VirtualPCNet32)
               option = sOptVlance;

            else if (c is Vmomi.Vm.Device.VirtualVmxnet)
               option = sOptVmxnet;

            else if (c is Vmomi.Vm.Device.VirtualE1000)
               option = sOptE1000;

            else if (c is Vmomi.Vm.Device.VirtualE1000e)
               option = sOptE1000e;

            VpxDebug.Assert(option != null, "Ethernet card option is null! It's neither PCNet32 nor Vmxnet nor E1000 nor E1000e");
            supported = option != null && option.WakeOnLanEnabled.Supported;
         }
      }

   }//class
}//namespace
