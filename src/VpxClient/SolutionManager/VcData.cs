/*
 * Groups what is known about one vCenter Server system: its service, its display name, an optional
 * health UI extension and its solutions.
 */
#region Using Statements

using System.Collections.Generic;

using Vmomi;

using VmomiSupport;

#endregion


namespace VpxClient.SolutionManager {

   public class VcData {

      #region Members

      /// <summary>
      /// Null until assigned through HealthUiExtension.
      /// </summary>
      Vmomi.Extension mHealthUiExtension;

      string mName;

      VmomiSupport.Service mService;

      /// <summary>
      /// Created empty up front and never replaced, so Solutions is never null and callers fill the
      /// list in place.
      /// </summary>
      List<SolutionInfo> mSolutions = new List<SolutionInfo>();

      #endregion Members


      #region Construction

      /// <summary>
      /// Service and name are fixed here. Only the extension and the solution list change later.
      /// </summary>
      public VcData( VmomiSupport.Service service, string name ) {
         mService = service;
         mName = name;
      }
      #endregion Construction


      #region Properties

      /// <summary>Provides access to the Health UI extension for particular solution.</summary>
      public Vmomi.Extension HealthUiExtension {
         get {
            return mHealthUiExtension;
         }
         set {
            mHealthUiExtension = value;
         }
      }


      /// <summary>Provides public access to the name of the vCenter Server system instance.</summary>
      public string Name {
         get {
            return mName;
         }
      }


      /// <summary>Provides access to the service associated with this vCenter Server system instance.</summary>
      public VmomiSupport.Service Service {
         get {
            return mService;
         }
      }


      /// <summary>Provides access to the collection of solutions for this vCenter Server system instance.</summary>
      public List<SolutionInfo> Solutions {
         get {
            return mSolutions;
         }
      }
      #endregion Properties
   }

}
