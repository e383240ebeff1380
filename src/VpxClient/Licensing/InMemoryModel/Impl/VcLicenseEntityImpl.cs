/*
 * Represents the vCenter server itself as a licensable entity. The constructor captures the
 * connection state once. When connected, it fetches evaluation info from the license manager and
 * builds the uid from the instance UUID. When disconnected, evaluation data stays null and the uid
 * comes from the instance UUID when it can be reached, or from an empty id. Name and AboutInfo are
 * read from the service on every access. LicenseCost charges 1 for Unknown and Server and 0 for VM
 * and VRAM. Equality compares uid, about info, evaluation data, name and service, and the hash
 * uses the uid.
 */
using VpxClientCommon;
using Util = VpxClientCommon.Util;
using VmomiSupport;

namespace VpxClient.Licensing.InMemoryModel.Impl
{
   public class VcLicenseEntityImpl : VcLicenseEntity
   {
      private readonly VmomiSupport.Service mService;
      private readonly EvaluationData mEvaluationData;
      private readonly UniqueId mUid;

      private readonly bool mConnected;
      private double? mVcLicenseCost = null;
      private System.Collections.Generic.IList<string> mFeaturesInUse;
      private string mDlfVersion;

      #region PublicInterface

      public Service Service { get { return mService; } }

      /// <summary>
      /// Not cached: every read goes through the service's current content.
      /// </summary>
      public Vmomi.AboutInfo AboutInfo { get { return mService.ServiceInstanceContent.About; } }

      public UniqueId Uid { get { return mUid; } }

      /// <summary>
      /// Worked out by the helper on every access rather than stored.
      /// </summary>
      public string Name { get { return VpxClientCommon.Util.Helper.GetRootDisplayableName(mService); } }

      public EvaluationData EvaluationData { get { return mEvaluationData; } }

      public System.Collections.Generic.IList<string> FeaturesInUse
      {
         get { return mFeaturesInUse; }
         set { mFeaturesInUse = value; }
      }

      public bool Connected { get { return mConnected; } }

      public double? VCLicenseCost
      {
          get { return mVcLicenseCost; }
          set { this.mVcLicenseCost = value; }
      }

      #endregion PublicInterface

      #region Constructors

      /// <summary>
      /// VC  license entity.
      /// </summary>
      public VcLicenseEntityImpl(Service service)
      {
         mService = service;

         // Taken once here and never refreshed, so Connected keeps the state as it was at
         // construction.
         mConnected = service.Connected;
         if (mConnected)
         {
            /****
              * Refer to LIC-633
              * (Licensed to: Unlicensed)
              * Occurs when the virtualCenter install with no valid KEY, the license entity still be set
              * return the now evaluation information instead of Licence did not have current evaluation record yet
              * while calling GetEvaluation, it well run code: GetEvalInfo in LicenseManager.cs and 
              * because there is no current evaluation, it will throw NotFoundException exception, after catch 
              * NotFoundException, it will initialize the evaluation record in cache and return EvaluationInfo.
              */
            Vmomi.LicenseManager.EvaluationInfo evaluationInfo = mService.ServiceInstanceContent.LicenseManager.GetEvaluation();
            mEvaluationData = new EvaluationDataImpl(evaluationInfo);

            // Built with the id-only constructor, so the scope is empty, unlike host uids, which
            // are scoped by the instance UUID.
            mUid = new UniqueIdImpl(service.ServiceInstanceContent.About.InstanceUuid);
         }
         else
         {
            // Each level is checked in turn because the disconnected service may lack content or
            // About info.
            if (service != null && service.ServiceInstanceContent != null &&
                service.ServiceInstanceContent.About != null &&
                service.ServiceInstanceContent.About.InstanceUuid != null)
            {
               mUid = new UniqueIdImpl(service.ServiceInstanceContent.About.InstanceUuid);
            }
            else
            {
               // Every entity that ends up here shares id "" and an empty scope, so their uids
               // compare equal and hash alike.
               mUid = new UniqueIdImpl(string.Empty);
            }
         }
      }

      #endregion Constructors

      #region PublicOperations

      /// <summary>
      /// Only VM, VRAM, Unknown and Server are expected here; any other unit reaches the assertion.
      /// </summary>
      public double LicenseCost(CostUnit costUnit)
      {
         switch (costUnit)
         {
            // VC license entity bypass the VM or VRAM license enforcement.
            case CostUnit.VM:
            case CostUnit.VRAM:
               return 0;
            case CostUnit.Unknown:
            case CostUnit.Server:
               return 1;
            default:
               // An unexpected unit raises a debug assertion through VpxDebug and is charged
               // nothing.
               VpxDebug.Assert(false, "Invalid cost unit!");
               return 0;
         }
      }

      #endregion PublicOperations

      #region Operators

      /// <summary>
      /// Gives false for null or other types. Name and AboutInfo are read from each service at
      /// comparison time, so the result can change if the service's content changes.
      /// </summary>
      public override bool Equals(System.Object obj)
      {
         if (obj == null)
         {
            return false;
         }

         VcLicenseEntityImpl vcLicenseEntity = obj as VcLicenseEntityImpl;
         if (vcLicenseEntity == null)
         {
             return false;
         }

         return (vcLicenseEntity.Uid == Uid)
             && (vcLicenseEntity.AboutInfo == AboutInfo)
             && (vcLicenseEntity.EvaluationData == EvaluationData)
             && (vcLicenseEntity.Name == Name)
             && (vcLicenseEntity.Service == Service);
      }

      /// <summary>
      /// The same reference, or both null, is equal. The casts to object keep the null tests from
      /// calling this operator again.
      /// </summary>
      public static bool operator ==(VcLicenseEntityImpl a, VcLicenseEntityImpl b)
      {
         if (System.Object.ReferenceEquals(a, b))
         {
            return true;
         }

         if (((object)a == null) || ((object)b == null))
         {
            return false;
         }

         return (a.Uid == b.Uid)
             && (a.AboutInfo == b.AboutInfo)
             && (a.EvaluationData == b.EvaluationData)
             && (a.Name == b.Name)
             && (a.Service == b.Service);
      }
      public static bool operator !=(VcLicenseEntityImpl a, VcLicenseEntityImpl b)
      {
         return !(a == b);
      }

      /// <summary>
      /// Uses only the uid, which equality also requires to match.
      /// </summary>
      public override int GetHashCode()
      {
         return mUid.GetHashCode();
      }

      #endregion Operators


      /// <summary>
      /// Settable at any time and not part of equality or the hash.
      /// </summary>
      public string DlfFileVersion
      {
         get { return this.mDlfVersion; }
         set { this.mDlfVersion = value; }
      }
   }
}
