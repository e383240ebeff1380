namespace  Eam.Issue {
   using System;
   using VI = QuabeVia;
   using Vmomi = Vmomi;
   using Mor = QuabeVia.ManagedObjectReference;

   /// <summary>
   ///  The VIB application goal is "install", but the VIB is not installed.
   /// </summary>
   /// <remarks>
   ///  This can occur if the VIB conflicts with some other VIB or VIBs that
   ///  are installed on the ESX host, or if the VIB fails to install for some
   ///  other reason.
   /// </remarks>
   [global::System.Serializable]
   [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
   public class VibNotInstalled : VibIssue {
      /// <summary>
      /// Creates the instance through the data object factory rather than the constructor, so the
      /// framework can set it up; the cast holds because the requested type is this class.
      /// </summary>
      public new static VibNotInstalled NewInstance()
         { return (VibNotInstalled)QuabeVia.DataObject.New(typeof(VibNotInstalled)); }

      /// <summary>
      /// Carries no fields of its own; all state comes from the base issue type.
      /// </summary>
      public VibNotInstalled()
      { /* No default constructor logic required */ }

   }

}
