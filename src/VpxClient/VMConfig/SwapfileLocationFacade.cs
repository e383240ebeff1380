/*
 * Provides the option page for where a machine's swapfile goes. GetPage creates the page only
 * once, and only when the edited spec exists and a swap placement is given by either that spec or
 * the original config; after that the same page is always returned. The page shows one radio
 * button per placement. It reads the current choice from the edited spec first and the original
 * config second, and writes the chosen placement back to the edited spec.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// Keeps the editing of where a machine's swapfile goes: the option page that sets the
   /// spec's swap placement (as the cluster or host says, in the machine's directory, or on the
   /// host's swapfile datastore). The page is made once, for a machine whose config gives a
   /// placement; GetPage gives null otherwise.
   /// </summary>
   public class SwapfileLocationFacade
   {
      private readonly ConfigEditor mCE;
      private SwapfilePage mPage;

      public SwapfileLocationFacade(ConfigEditor ce)
      {
         mCE = ce;
      }

      public GenericPage GetPage()
      {
         if (mPage == null && mCE.OutSpec != null &&
             (mCE.OutSpec.SwapPlacement != null || (mCE.OrigConfig != null && mCE.OrigConfig.SwapPlacement != null)))
         {
            mPage = new SwapfilePage(mCE);
         }
         return mPage;
      }

      /// <summary>
      /// The swapfile location page: one radio button for each placement.
      /// </summary>
      private class SwapfilePage : GenericPage
      {
         private readonly RadioButton[] mButtons;
         /// <summary>
         /// The order of this array is the order of the buttons, so one index serves both.
         /// </summary>
         private static readonly Vmomi.Vm.ConfigInfo.SwapPlacementType[] sTypes = new Vmomi.Vm.ConfigInfo.SwapPlacementType[] {
            Vmomi.Vm.ConfigInfo.SwapPlacementType.inherit,
            Vmomi.Vm.ConfigInfo.SwapPlacementType.vmDirectory,
            Vmomi.Vm.ConfigInfo.SwapPlacementType.hostLocal };

         public SwapfilePage(ConfigEditor ce)
            : base(ce)
         {
            mName = Resource.GetString("CfgEdit.SwapfileLocation.Title");
            mHelpID = "IDH_OPT_SWAPFILE";
            mButtons = new RadioButton[sTypes.Length];
            SuspendLayout();
            for (int i = 0; i < sTypes.Length; i++)
            {
               RadioButton button = new RadioButton();
               button.AutoSize = true;
               button.Location = new Point(8, 8 + 24 * i);
               button.Name = "mRad" + sTypes[i];
               // The resource key and the button name both come from the placement name, so each
               // button's text matches its type.
               button.Text = Resource.GetString("CfgEdit.SwapfileLocation." + ConfigHelpers.StringifyEnum(sTypes[i]));
               button.CheckedChanged += new EventHandler(OnChanged);
               mButtons[i] = button;
               Controls.Add(button);
            }
            ResumeLayout(false);
            PerformLayout();
         }

         private int SelectedIndex
         {
            get
            {
               string placement = mCE.OutSpec.SwapPlacement;
               if (placement == null && mCE.OrigConfig != null)
               {
                  placement = mCE.OrigConfig.SwapPlacement;
               }
               for (int i = 0; i < sTypes.Length; i++)
               {
                  if (ConfigHelpers.StringifyEnum(sTypes[i]) == placement)
                     return i;
               }
               // A missing or unknown placement falls back to the first button.
               return 0;
            }
         }

         public override string GetSummary()
         {
            return mButtons[SelectedIndex].Text;
         }

         public override void Activate(EvteTo.CustomControls.ListViewEx list, ListViewItem item)
         {
            base.Activate(list, item);
            // Cleared while the button is checked in code, so OnChanged does not write the spec
            // back.
            mIsActivated = false;
            mButtons[SelectedIndex].Checked = true;
            // Changes are allowed only with the settings privilege while the machine is powered
            // off.
            bool editable = mCE.Privileges.Settings && mCE.VMPowerState == Vmomi.VirtualMachine.PowerState.poweredOff;
            foreach (RadioButton button in mButtons)
            {
               button.Enabled = editable;
            }
            mIsActivated = true;
         }

         private void OnChanged(object sender, EventArgs e)
         {
            RadioButton button = (RadioButton)sender;
            // Radio buttons raise CheckedChanged both on being checked and on being unchecked;
            // only the checked button writes the placement.
            if (!mIsActivated || !button.Checked)
            {
               return;
            }
            // Array.IndexOf maps the sender back to its position, and that index selects the
            // placement type.
            mCE.OutSpec.SwapPlacement = ConfigHelpers.StringifyEnum(sTypes[Array.IndexOf(mButtons, button)]);
            mCE.UpdateOptionPageSummary(this);
         }
      }
   }
}
