namespace  Eam.Issue {
   using System;
   using VI = QuabeVia;
   using Vmomi = Vmomi;
   using Mor = QuabeVia.ManagedObjectReference;

   /// <summary>
   ///  The virtual machine is located in the wrong folder.
   /// </summary>
   /// <remarks>
   ///  SYSTEM_MANAGED and MARKED_AS_TEMPLATE virtual machines are expected to be in a specific
   ///  folder for their proper operation.
   /// </remarks>
   [global::System.Serializable]
   [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
   public class VmWrongFolder : VmIssue {
      /// <summary>
      /// Built by the data object factory; the cast holds because the requested type is this class.
      /// </summary>
      public new static VmWrongFolder NewInstance()
         { return (VmWrongFolder)QuabeVia.DataObject.New(typeof(VmWrongFolder)); }

      /// <summary>
      /// Null until set; nothing here makes it differ from the required folder, so the two may be
      /// compared but that is not enforced.
      /// </summary>
      protected global::Vmomi.Folder mCurrentFolder;
      /// <summary>
      ///  The current folder in which this virtual machine is located.
      /// </summary>
      [QuabeVia.FilteredAsAttribute("currentFolder")]
      public global::Vmomi.Folder CurrentFolder {
         get { return mCurrentFolder; }
         set { mCurrentFolder = value; }
      }

      /// <summary>
      /// Null until set; this is the target a corrective move would use, and it is stored
      /// separately from the current folder.
      /// </summary>
      protected global::Vmomi.Folder mRequiredFolder;
      /// <summary>
      ///  The required folder in which this virtual machine must be located.
      /// </summary>
      [QuabeVia.FilteredAsAttribute("requiredFolder")]
      public global::Vmomi.Folder RequiredFolder {
         get { return mRequiredFolder; }
         set { mRequiredFolder = value; }
      }

      /// <summary>
      /// Both folder references start null; readers must allow for either being unset.
      /// </summary>
      public VmWrongFolder()
      { /* No default constructor logic required */ }

   }

}
