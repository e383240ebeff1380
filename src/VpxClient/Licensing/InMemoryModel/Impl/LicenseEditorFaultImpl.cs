using System;

using QuabeVia.Utils;

using VpxClient.Common.Localization;

namespace VpxClient.Licensing.InMemoryModel.Impl
{
   /// <summary>
   /// Implementation of LicenseEditorFault interface.
   /// </summary>
   public class LicenseEditorFaultImpl : LicenseEditorFault
   {
      #region Fields

      /// <summary>
      /// The exception and fault type are fixed at construction; the other fields can be set later.
      /// </summary>
      private readonly Exception mError;
      private readonly LicenseFaultType mType;
      private LicenseData mLicense;
      private LicenseEntity mLicenseEntity;
      private string mLabel;
      #endregion

      #region Properties
      
      /// <summary>
      /// Gets the underlying Exception of this fault.
      /// </summary>
      public Exception Fault
      {
         get { return mError; }
      }

      /// <summary>
      /// Gets the Fault type.
      /// </summary>
      public LicenseFaultType Type
      {
         get { return mType; }
      }

      /// <summary>
      /// Gets the license information.
      /// </summary>
      public LicenseData License
      {
         get { return mLicense; }
         set { mLicense = value; }
      }

      /// <summary>
      /// Gets the license Entity.
      /// </summary>
      public LicenseEntity LicenseEntity
      {
         get { return mLicenseEntity; }
         set { mLicenseEntity = value; }
      }

      /// <summary>
      /// Gets the label (can be null).
      /// </summary>
      public string Label
      {
         get { return mLabel; }
         set { mLabel = value; }
      }
      #endregion

      #region C'tors
      
      /// <summary>
      /// Generic Constructor for a LicenseEditorFault.
      /// </summary>
      /// <param name="ex">the underlying Exception.</param>
      /// <param name="type">Type of fault (<see cref="LicenseFaultType"/> class for predefined values)</param>
      public LicenseEditorFaultImpl(Exception ex, LicenseFaultType type)
      {
         this.mError = ex;
         this.mType = type;
      }
      #endregion
   }
}
