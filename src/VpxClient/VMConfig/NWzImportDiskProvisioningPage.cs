/*
 * A wizard page that lets the user choose how imported disks are provisioned, and stores that
 * choice on the shared NWz wizard as a DiskProvisioningType. It follows the wizard's current OVF
 * importer. Whenever the importer changes, the page hooks that importer's supported-provisioning
 * event and caches its parse info. ValidateData uses the cached sizes to warn when the chosen
 * format may not fit the datastore's free space, and only then commits the choice.
 */
using System;
using System.Windows.Forms;
using Vmomi;
using static Vmomi.OvfManager.CreateImportSpecParams;
using QuabeVia;
using QuabeVia.Utils;
using VpxClient.Common.Localization;
using VpxClient.Ovf.Import;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMConfig
{
	public class NWzImportDiskProvisioningPage : BWzVDiskCapPage
	{
      #region Public methods

      /// <summary>
      /// Sets nothing up and leaves mNWz null, so ValidateData and the change handlers need the
      /// TocWizard constructor.
      /// </summary>
      public NWzImportDiskProvisioningPage()
      {
      }

      public NWzImportDiskProvisioningPage( TocWizard myBoss )
         : base( myBoss )
      {
         mNWz = (NWz) myBoss;

         mTitle = Resource.GetString("NWz.ImportDiskProvisioning.Title");
         mSubtitle = Resource.GetString("NWz.ImportDiskProvisioning.Subtitle");
         mTocEntry = Resource.GetString("NWz.ImportDiskProvisioning.TOCentry");
         mSummaryOption = string.Empty;
         mPageContextID = "IDH_IMPORTVM_DISKMODE";

         // The importer can be replaced after construction, so the page listens for that and
         // re-hooks to the new importer.
         mNWz.OvfImporterChanged += new EventHandler(mNWz_OvfImporterChanged);
         mSupportedDiskModeChanged = new EventHandler(SomethingChanged);

         HideVirtualDiskSize();
      }

      #endregion Public methods

      #region Private methods

      private void mNWz_OvfImporterChanged( object sender, EventArgs e )
      {
         if( mNWz.OvfImporter != null )
         {
            // Removing before adding keeps at most one subscription when the same importer is
            // reported again.
            mNWz.OvfImporter.SupportedDiskProvisioningChanged -= mSupportedDiskModeChanged;
            mNWz.OvfImporter.SupportedDiskProvisioningChanged += mSupportedDiskModeChanged;
         }

         SomethingChanged( sender, e );
      }

      private void SomethingChanged( object sender, EventArgs e )
      {
         OvfImporter importer = mNWz.OvfImporter;
         if( importer == null )
         {
            return;
         }
         // Cached for ConfirmDiskCapacity. When there is no importer, the previous cache is kept.
         mParseInfo = mNWz.OvfImporter.ParseInfo;
      }

      #endregion Private methods

      #region Overriden methods

      /// <summary>
      /// After the base checks pass, the user confirms any space shortfall, and only then is the
      /// choice stored on the wizard. Declining holds the wizard on the page and does not change
      /// DiskProvisioning.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         PageValidationResult result = base.ValidateData();
         if (result == PageValidationResult.Success)
         {
            if (!ConfirmDiskCapacity())
            {
               return PageValidationResult.Failure;
            }

            // Flat with Thin gives thin, Flat with EagerlyZero gives eagerZeroedThick, and Flat
            // alone gives flat; anything not Flat gives sparse. Thin wins over EagerlyZero when
            // both are set.
            if (Flat)
            {
               if (Thin)
               {
                  mNWz.DiskProvisioning = DiskProvisioningType.thin;
               }
               else if (EagerlyZero)
               {
                  mNWz.DiskProvisioning = DiskProvisioningType.eagerZeroedThick;
               }
               else
               {
                  mNWz.DiskProvisioning = DiskProvisioningType.flat;
               }
            }
            else
            {
               mNWz.DiskProvisioning = DiskProvisioningType.sparse;
            }
         }

         return result;
      }

      // True to deploy, false to cancel.
      private bool ConfirmDiskCapacity()
      {
         if (mParseInfo == null)
         {
            return true;  // OVF parse still in progress; the space is not checked.
         }

         // Starts as OK so that the absence of a warning means proceed.
         DialogResult result = DialogResult.OK;
         if (Thin)
         {
            // A null size compares false, so an unknown size never warns. Example: a sparse size
            // of 12 GB against 10 GB free shows the overcommit warning, whose default button is
            // Cancel; choosing Cancel makes ValidateData return Failure.
            if (mParseInfo.ApproximateSparseDeploymentSize > mStoreInfo.FreeSpace &&
                mParseInfo.ApproximateSparseDeploymentSize.HasValue)
            {
               result = Dialogs.ShowWarning(
                  Resource.GetString("NWz.ImportDiskProvisioning.OvercommittedWarning"),
                  Resource.GetString("NWz.ImportDiskProvisioning.Title"),
                  MessageBoxButtons.OKCancel,
                  MessageBoxDefaultButton.Button2);
            }
         }

         // Excluding Thin means at most one of the two checks can show a dialog.
         if (Flat && !Thin)
         {
            if (mParseInfo.ApproximateFlatDeploymentSize > mStoreInfo.FreeSpace &&
                mParseInfo.ApproximateFlatDeploymentSize.HasValue)
            {
               result = Dialogs.ShowWarning(
                  Resource.GetString("NWz.ImportDiskProvisioning.SpaceWarning"),
                  Resource.GetString("NWz.ImportDiskProvisioning.Title"),
                  MessageBoxButtons.OKCancel,
                  MessageBoxDefaultButton.Button2);
            }
         }

         return result == DialogResult.OK;
      }

      #endregion Overriden methods

      #region Static methods

      /// <summary>
      /// Compares each server-supplied mode string with the server name of diskMode, using exact,
      /// case-sensitive equality. An empty array gives false.
      /// </summary>
      public static bool IsSupported( DiskProvisioningType diskMode,
             StringArray supportedDiskModes )
      {
         foreach( string mode in supportedDiskModes )
         {
            if( mode == TypeOps.ServerGivenEnumName( diskMode ) )
            {
               return true;
            }
         }

         return false;
      }

      #endregion Static methods

      #region Private members

      private NWz mNWz;
      private EventHandler mSupportedDiskModeChanged;
      /// <summary>
      /// Null until an importer has been seen, and while it is null ConfirmDiskCapacity skips the
      /// space check.
      /// </summary>
      private OvfParseInfo mParseInfo;

      #endregion Private members
   }
}
