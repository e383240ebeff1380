/*
 * Contract for a switch properties tab. Init supplies the parent form, the switch, its config and
 * its capability. ValidateChanges checks the edits and UpdateConfigSpec writes them into a config
 * spec.
 */
using System.Windows.Forms;
using Vmomi;
using Vmomi.Dvs;


namespace VpxClient.DVS
{
   public interface DVSTabUserControl
   {
      bool Initialized { get; }

      void Init(Form parent,
         EvtetoDistributedVirtualSwitch dvs,
         EvtetoDistributedVirtualSwitch.ConfigInfo configInfo,
         DistributedVirtualSwitch.Capability capabilityInfo);

      void UpdateConfigSpec(EvtetoDistributedVirtualSwitch.ConfigSpec configSpec);
      
      bool ValidateChanges();
   }
}
