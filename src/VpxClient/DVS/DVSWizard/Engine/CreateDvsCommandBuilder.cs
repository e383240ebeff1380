/*
 * Queues the commands that create a new switch from the wizard's configuration: host info is
 * prepared first, then the create command, then an optional default portgroup. The order is
 * required, because the portgroup command finds its parent through the target folder key that the
 * create step registers. If the steps were swapped, CreateDVPortgroupCreateCommand would find no
 * parent and queue nothing.
 */
using VpxClient.DVS.DVSWizard;
using VpxClient.DVS.DVSWizard.Command;
using VpxClient.DVS.DVSWizard.Data;
namespace VpxClient.DVS.DVSWizard.Engine
{
    public class CreateDvsCommandBuilder : DvsWizardCommandBuilder
    {
        public override void BuildCommands(DvsWizardConfiguration configuration)
        {
            this.InitializeAddHostInfo(configuration, string.Empty);
            this.BuildDvsCreateCommand(configuration);
            this.BuildDefaultPortgroupCreateCommand(configuration);
        }
        private void BuildDefaultPortgroupCreateCommand(DvsWizardConfiguration configuration)
        {
            if (configuration.CreateDefaultPortgroup)
            {
                VpxDebug.Assert(configuration.DvsWizardMediator.Service != null);
                VpxDebug.Assert(configuration.TargetFolder != null);
                Vmomi.Datacenter item = configuration.DvsWizardMediator.Service.Inventory.DatacenterFor[configuration.TargetFolder];
                Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec dvPgConfigSpec = Util.GetDvPgConfigSpec(item);
                // When no portgroup spec is available for the folder's datacenter, the default
                // portgroup is skipped without any error.
                if (dvPgConfigSpec != null)
                {
                    Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpecArray configSpecArray = new Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpecArray();
                    configSpecArray.Append(dvPgConfigSpec);
                    this.mCommandBuilder.CreateDVPortgroupCreateCommand(configuration.TargetFolder, configSpecArray);
                }
            }
        }
        private void BuildDvsCreateCommand(DvsWizardConfiguration configuration)
        {
            Vmomi.DistributedVirtualSwitch.CreateSpec createSpec = Vmomi.DistributedVirtualSwitch.CreateSpec.NewInstance();
            createSpec.ConfigSpec = base.GetDvsConfigSpec(configuration);
            // The name set here replaces any name in the spec returned by the base class.
            createSpec.ConfigSpec.Name = configuration.DvsName;
            createSpec.ConfigSpec.UplinkPortPolicy = (Vmomi.DistributedVirtualSwitch.UplinkPortPolicy)configuration.UplinkPortPolicy;
            createSpec.ProductInfo = configuration.ProductSpec;
            this.mCommandBuilder.CreateDvsCreateCommand(configuration.TargetFolder, createSpec);
        }
    }
}
