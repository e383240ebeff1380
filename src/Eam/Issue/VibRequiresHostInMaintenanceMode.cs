namespace  Eam.Issue {
   using System;
   using VI = QuabeVia;
   using Vmomi = Vmomi;
   using Mor = QuabeVia.ManagedObjectReference;

   /// <summary>
   ///  The operation requires the host to be in maintenance mode.
   /// </summary>
   /// <remarks>
   ///  Installation or uninstallation of a VIB may require a host reboot,
   ///  in which case the host must first be put into maintenance mode.
   /// </remarks>
   [global::System.Serializable]
   [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
   public class VibRequiresHostInMaintenanceMode : VibIssue {
      /// <summary>
      /// Built by the data object factory; the cast holds because the requested type is this class.
      /// </summary>
      public new static VibRequiresHostInMaintenanceMode NewInstance()
         { return (VibRequiresHostInMaintenanceMode)QuabeVia.DataObject.New(typeof(VibRequiresHostInMaintenanceMode)); }

      /// <summary>
      /// No fields of its own; the issue is conveyed by its type alone.
      /// </summary>
      public VibRequiresHostInMaintenanceMode()
      { /* No default constructor logic required */ }

   }

}
