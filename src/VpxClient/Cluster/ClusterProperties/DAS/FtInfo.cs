namespace VpxClient.Cluster.ClusterProperties.DAS
{
   /// <summary>
   /// What the fault tolerance editor keeps of one machine (BuildFtInfo fills it from the
   /// properties it retrieves): its fault tolerance configuration and state, its power state and
   /// whether it is a template. The role, and the primary's secondaries or the secondary's
   /// primary, are those of the configuration; a machine without one has role 0 (not fault
   /// tolerant).
   /// </summary>
   internal class FtInfo
   {
      public Vmomi.Vm.FaultToleranceConfigInfo FtConfigInfo;
      public Vmomi.VirtualMachine.FaultToleranceState FtState;
      public bool IsTemplate;
      public Vmomi.VirtualMachine.PowerState PowerState;

      public int FtRole
      {
         get { return FtConfigInfo == null ? 0 : FtConfigInfo.Role; }
      }

      public Vmomi.VirtualMachineArray SecondaryVms
      {
         get
         {
            Vmomi.Vm.FaultTolerancePrimaryConfigInfo primary = FtConfigInfo as Vmomi.Vm.FaultTolerancePrimaryConfigInfo;
            return primary == null || primary.Secondaries == null ? new Vmomi.VirtualMachineArray() : primary.Secondaries;
         }
      }

      public Vmomi.VirtualMachine PrimaryVm
      {
         get
         {
            Vmomi.Vm.FaultToleranceSecondaryConfigInfo secondary = FtConfigInfo as Vmomi.Vm.FaultToleranceSecondaryConfigInfo;
            return secondary == null ? null : secondary.PrimaryVM;
         }
      }
   }
}
