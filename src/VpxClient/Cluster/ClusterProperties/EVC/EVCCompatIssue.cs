
namespace VpxClient.Cluster.ClusterProperties.EVC
{
   /// <summary>
   /// A representation of an issue caused by a host when trying to set the
   /// passed in as the new EVC mode for a cluster.
   /// </summary>
   public class EVCCompatIssue
   {
      #region Properties

      /// <summary>
      /// The EVC mode for which there is a compatibility issue.
      /// </summary>
      public string EvcModeKey
      {
         get
         {
            return this.mEvcModeKey;
         }
      }
      /// <summary>
      /// The list of hosts that are causing an issue with specified compatibility mode.
      /// </summary>
      public Vmomi.HostSystemArray Hosts
      {
         get
         {
            return mHosts;
         }
      }
      /// <summary>
      /// Description of the issue with the host.
      /// </summary>
      public string Description
      {
         get
         {
            return this.mDescription;
         }
      }
      /// <summary>
      /// Returns whether a host causes a blocking issue with setting the passed in EVC mode.
      /// </summary>
      public bool Blocker
      {
         get
         {
            return mBlocker;
         }
      }
      #endregion

      #region Constructors

      /// <summary>
      /// Instances come only from CreateError and CreateWarning.
      /// </summary>
      private EVCCompatIssue(){}
      #endregion

      #region Public Methods
      

      /// <summary>
      /// Creates an EVCCompatIssue that is an error.
      /// </summary>
      /// <param name="evcModeKey">The EVC mode the issue applies to</param>
      /// <param name="desc">The description of the error</param>
      /// <param name="hosts">The hosts causing the issue</param>
      public static EVCCompatIssue CreateError(string evcModeKey, string desc, Vmomi.HostSystemArray hosts)
      {
         // A null host list becomes an empty array, so Hosts is never null on an issue built here.
         hosts = hosts != null ? hosts : new Vmomi.HostSystemArray(0);
         // mBlocker is not set, so it keeps its default of true and every error blocks.
         return new EVCCompatIssue() { mEvcModeKey = evcModeKey, mDescription = desc, mHosts = hosts};
      }

      /// <summary>
      /// Creates an EVCCompatIssue that is a warning.
      /// </summary>
      /// <param name="evcModeKey">The EVC mode the warning applies to</param>
      /// <param name="desc">The description of the warning</param>
      public static EVCCompatIssue CreateWarning(string evcModeKey, string desc)
      {
         // A warning never blocks and never names hosts. Its empty array makes the tree draw no
         // host rows under it.
         return new EVCCompatIssue() { mEvcModeKey = evcModeKey, mDescription = desc, mHosts = new Vmomi.HostSystemArray(0), mBlocker = false };
      }
      #endregion

      #region Non-public Members
      private Vmomi.HostSystemArray mHosts = null;
      private string mEvcModeKey = string.Empty;
      private string mDescription = string.Empty;
      /// <summary>
      /// The default of true is what makes CreateError issues blocking. Changing it turns errors
      /// into warnings.
      /// </summary>
      private bool mBlocker = true;
      #endregion

   }

   /// <summary>
   /// Stores the results of an attempt to set a passed in EVC mode for a cluster
   /// </summary>
   public class EVCCompatCheckResult
   {
      #region Properties
      /// <summary>
      /// The mode for which this check result was created.
      /// </summary>
      public EVCMode Mode
      {
         get
         {
            return this.mMode;
         }
      }

      /// <summary>
      /// True if there is at least one blocking issue caused by a host when trying
      /// to set the specified EVC mode in the cluster.
      /// </summary>
      public bool Blocker
      {
         get
         {
            return this.mBlocker;
         }
      }
      /// <summary>
      /// Returns a list of issues caused by hosts when trying to set the specified EVC mode.
      /// </summary>
      public System.Collections.Generic.List<EVCCompatIssue> EVCCompatIssueList
      {
         get
         {
            return this.mEVCCompatIssueList;
         }
      }
      #endregion

      #region Constructors
      /// <summary>
      /// Create the EVC check result for a mode
      /// </summary>
      /// <param name="mode">EVC mode for which the results were retrieved</param>
      public EVCCompatCheckResult(EVCMode mode)
      {
         this.mMode = mode;
         // An empty result is not a blocker, so a check that reports no issues counts as success.
         this.mBlocker = false;
         this.mEVCCompatIssueList = new System.Collections.Generic.List<EVCCompatIssue>();
      }
      #endregion

      #region Public Methods

      /// <summary>
      /// Adds an issue to our result. Will verify that the mode for the issue
      /// is the same one for which we received the issue.
      /// </summary>
      /// <param name="issue">The issue to be added</param>
      public void AddIssue(EVCCompatIssue issue)
      {
         // The assert flags a mode mismatch in debug builds. The check below still drops the issue
         // in all builds.
         VpxDebug.Assert(issue.EvcModeKey == this.mMode.ToServerString());

         if (issue.EvcModeKey == this.mMode.ToServerString())
         {
            this.mEVCCompatIssueList.Add(issue);
            // The flag only ever goes from false to true. One blocking issue makes the whole
            // result blocking, whatever warnings follow.
            if (issue.Blocker)
            {
               this.mBlocker = true;
            }
         }
      }
      #endregion

      #region Non-public Members
      private EVCMode mMode;
      private bool mBlocker;
      private System.Collections.Generic.List<EVCCompatIssue> mEVCCompatIssueList;
      #endregion
   }
}
