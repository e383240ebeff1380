namespace VpxClient.VMConfig
{
   /// <summary>
   /// VM NewWizard modes enum.
   /// </summary>
   public enum NWzModes
   {
      /// <summary>
      /// Normal must stay first so its value is 0, letting a default or unset mode read as Normal.
      /// </summary>
      Normal,  // same main path, must be the numeric 0 (null- equivalent)
      Deploy,
      Clone,
      OvfImport
   }

   /// <summary>
   /// VM NewWizard submodes enum, applicable only whithin the Deploy mode above,
   /// where there are a couple of specialized paths.
   /// </summary>
   public enum NWzDeploySubmodes
   {
      /// <summary>
      /// None is the default submode and applies whenever the mode is not Deploy.
      /// </summary>
      None,
      RegisterVm,
      MarkAsVm, // markAsTemplate, markAsVm
      CloneTemplToVm
   }
}
