namespace VpxClient
{
   /// <summary>
   /// One network adapter of a VM to move to another network: the VM, the adapter as the VM has
   /// it, and the VM's change version when it was read (null: not checked).
   /// </summary>
   public class ReconfigureVMDeviceData
   {
      private Vmomi.VirtualMachine mVM;
      private Vmomi.Vm.Device.VirtualDevice mDevice;
      private string mChangeVersion;

      public Vmomi.VirtualMachine VM
      {
         get { return mVM; }
         set { mVM = value; }
      }

      public Vmomi.Vm.Device.VirtualDevice Device
      {
         get { return mDevice; }
         set { mDevice = value; }
      }

      public string ChangeVersion
      {
         get { return mChangeVersion; }
         set { mChangeVersion = value; }
      }
   }
}
