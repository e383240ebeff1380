/*
 * Groups license assignments in memory. LicenseProductAndKeyGroup holds one product group and a
 * dictionary of LicenseKeyGroup objects keyed by license key. Each LicenseKeyGroup keeps one
 * LicenseData and the entities assigned under it. AddAssignment creates the key group on first
 * sight of a key through AddLicenseKey, then appends the entity, so assignments with the same key
 * share one group. Used and Total add up the figures across all key groups.
 */
using System.Collections.Generic;
using VpxClient.Licensing.InMemoryModel;
using static VpxClient.Licensing.Util;

namespace VpxClient.Licensing.Controls
{
   internal class LicenseKeyGroup
   {
      #region Members Data
         private readonly LicenseData                   mLicense;
         private readonly LicenseGroup                  mLicenseProduct;
         private readonly IList<LicenseEntity>          mEntities;
      #endregion

      #region Properties

         public LicenseData License { get { return mLicense; } }
         /// <summary>
         /// A new string is built on each read from the LicenseGroup made in the constructor.
         /// </summary>
         public string LicenseProduct { get { return mLicenseProduct.ToString(); } }
         public IList<LicenseEntity> Entities { get { return mEntities; } }
      #endregion

      #region Methods
         public LicenseKeyGroup(LicenseData license)
         {
            mLicense        = license;
            mLicenseProduct = new LicenseGroup(mLicense);
            mEntities = new List<LicenseEntity>();
         }

         public void AddEntity(LicenseEntity entity)
         {
            // There is no duplicate check, so adding the same entity twice lists it twice.
            Entities.Add(entity);
         }
      #endregion
   }

   internal class LicenseProductAndKeyGroup
   {
      #region Members Data
         private readonly LicenseGroup                    mLicenseProduct;
         private readonly IDictionary<string, LicenseKeyGroup> mKeys;
      #endregion

      #region Properties

         public LicenseGroup LicenseProduct { get { return mLicenseProduct; } }
         public IDictionary<string, LicenseKeyGroup> LicenseKeyGroups { get { return mKeys; } }
         /// <summary>
         /// The sum over an empty dictionary is 0. For example, key groups using 2.5 and 1 give
         /// 3.5.
         /// </summary>
         public double Used
         {
            get
            {
               double retVal = 0;
               foreach (string key in mKeys.Keys)
               {
                  retVal += mKeys[key].License.Used;
               }
               return retVal;
            }
         }

         /// <summary>
         /// A single key group whose Total is 0 forces the result to 0, whatever came before it.
         /// For example, totals 5, 0, 3 reset to 0 at the second key and stop, while totals 10 and
         /// 20 give 30.
         /// </summary>
         public int Total
         {
            get
            {
               int retVal = 0;
               foreach (string key in mKeys.Keys)
               {
                  if (LicenseKeyGroups[key].License.Total == 0)
                  {
                     retVal = 0;
                     break;
                  }
                  retVal += mKeys[key].License.Total;
               }
               return retVal;
            }
         }
      #endregion

      #region Methods
         public LicenseProductAndKeyGroup(LicenseData license)
         {
            // The product group comes only from the license passed here. Licenses added later
            // through AddAssignment are not compared with it.
            mLicenseProduct = new LicenseGroup(license);
            mKeys           = new Dictionary<string, LicenseKeyGroup>();
         }
        

         public void AddAssignment(LicenseEntity entity, LicenseData license)
         {
            // This must run first so that the key is present and the indexer below cannot throw
            // KeyNotFoundException.
            AddLicenseKey(license);
            LicenseKeyGroup licenseGroup = mKeys[license.LicenseKey];
            VpxDebug.Assert(licenseGroup != null);

            licenseGroup.AddEntity(entity);
         }

         public void AddLicenseKey(LicenseData license)
         {
            // The first LicenseData seen for a key is kept. Later licenses with the same key keep
            // that group's License as it is.
            if (!mKeys.ContainsKey(license.LicenseKey))
            {
               mKeys.Add(license.LicenseKey, new LicenseKeyGroup(license));
            }
         }
      #endregion
   }
}
