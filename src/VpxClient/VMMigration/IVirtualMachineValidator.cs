namespace VpxClient.VMMigration
{
   using Vmomi;

   /// <summary>
   /// Defines a method to validate virtual machine during migration. 
   /// </summary>
   internal interface IVirtualMachineValidator
   {
      /// <summary>
      /// Validate a virtual machine against criteria.
      /// </summary>
      /// <param name="virtualMachine">Virtual machine to be validated.</param>
      /// <returns>Validation result.</returns>
      bool Validate(VirtualMachine virtualMachine);
   }
}
