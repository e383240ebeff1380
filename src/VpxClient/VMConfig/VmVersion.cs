namespace VpxClient.VMConfig
{
   /// <summary>
   /// The virtual hardware version of a VM (its config's version, "vmx-NN"). The server gives it as
   /// a plain string, so this type only names it: the enum translator keys its display texts by
   /// this type, and the VM lists mark their version column with it.
   /// </summary>
   public enum VmVersion
   {
   }
}
