namespace  Eam.Issue {
   using System;
   using VI = QuabeVia;
   using Vmomi = Vmomi;
   using Mor = QuabeVia.ManagedObjectReference;

   /// <summary>
   ///  The VIB application goal is "install", but the VIB is not installed.
   /// </summary>
   /// <remarks>
   ///  This can occur if the VIB requires a reboot and was not successfully installed
   ///  before the host got rebooted (for example due to a ESX host crash during or after
   ///  a VIB installation). To successfully reinstall such VIBs, a host reboot is required.
   /// </remarks>
   [global::System.Serializable]
   [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
   public class VibRequiresHostReboot : VibIssue {
      /// <summary>
      /// Built by the data object factory; the cast holds because the requested type is this class.
      /// </summary>
      public new static VibRequiresHostReboot NewInstance()
         { return (VibRequiresHostReboot)QuabeVia.DataObject.New(typeof(VibRequiresHostReboot)); }

      /// <summary>
      /// No fields of its own; the reboot need is conveyed by the type alone.
      /// </summary>
      public VibRequiresHostReboot()
      { /* No default constructor logic required */ }

   }

}
