namespace  Eam.Issue {
   using System;
   using VI = QuabeVia;
   using Vmomi = Vmomi;
   using Mor = QuabeVia.ManagedObjectReference;

   /// <summary>
   ///  The VIB application goal is "install", but additional steps are required
   ///  to install the VIB.
   /// </summary>
   /// <remarks>
   ///  Such additional steps can not be performed automatically by ESX Agent Manager
   ///  because they may require the installation of software provided by a third party.
   ///  For example, the ESX host may need to have custom device drivers installed to
   ///  provide full hardware functionality.
   /// </remarks>
   [global::System.Serializable]
   [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
   public class VibRequiresManualInstallation : VibIssue {
      /// <summary>
      /// Built by the data object factory; the cast holds because the requested type is this class.
      /// </summary>
      public new static VibRequiresManualInstallation NewInstance()
         { return (VibRequiresManualInstallation)QuabeVia.DataObject.New(typeof(VibRequiresManualInstallation)); }

      /// <summary>
      /// Stays null until set, and nothing here checks for null or empty lists, so readers must
      /// handle both.
      /// </summary>
      protected global::QuabeVia.StringArray mBulletin;
      /// <summary>
      ///  Bulletin ID that must be applied to update this VIB.
      /// </summary>
      [QuabeVia.FilteredAsAttribute("bulletin")]
      public global::QuabeVia.StringArray Bulletin {
         // Returns the same list object that is stored, not a copy, so changes made through it
         // change this issue.
         get { return mBulletin; }
         set { mBulletin = value; }
      }

      /// <summary>
      /// The bulletin list is not created here; it stays null until assigned.
      /// </summary>
      public VibRequiresManualInstallation()
      { /* No default constructor logic required */ }

   }

}
