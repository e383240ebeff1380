/*
 * Creates the four CD/DVD wizard pages and groups them into page threads, the order the wizard
 * walks for each backing option. A disk drive backing uses connection, device and advanced pages.
 * An ISO image backing uses connection, ISO image and advanced pages. With no builder or an
 * unknown backing, only the connection page is used. mPageThreadAll holds each page once; GetPages
 * returns it, and the page wizard is attached through it. A change of the builder's backing option
 * fires the page-thread-changed event so the wizard asks GetPageThread again.
 */
using System;
using System.Collections;

using QuabeVia.Utils;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;
using VpxClient.VMConfig.HWzInternals;

namespace VpxClient.VMConfig.HWzInternals.CdRom {
   internal class CdRomWizadPageManager
      : HWzPageManager {
      #region Constructor

      /// <summary>
      /// Pages must exist before BuildPageThreads runs. The ArrayList fields are already created by
      /// their initializers, so they are empty at this point.
      /// </summary>
      public CdRomWizadPageManager(TocWizard myboss) : base(myboss) {
         mConnectionPage = new CdRomConnectionPage(myboss);
         mDevicePage = new CdRomDevicePage(myboss);
         mIsoImagePage = new CdRomIsoImagePage(myboss);
         mAdvacnesPage = new CdRomAdvancedPage(myboss);
         BuildPageThreads();
      }
      #endregion

      /// <summary>
      /// Meant to run once; the asserts trip if a list already holds pages.
      /// </summary>
      private void BuildPageThreads() {

         VpxDebug.Assert(0 == mPageThreadDisk.Count);
         VpxDebug.Assert(0 == mPageThreadIso.Count);
         VpxDebug.Assert(0 == mPageThreadAll.Count);

         AddUniquePage(mPageThreadDisk, mConnectionPage);
         AddUniquePage(mPageThreadDisk, mDevicePage);
         AddUniquePage(mPageThreadDisk, mAdvacnesPage);

         AddUniquePage(mPageThreadIso, mConnectionPage);
         AddUniquePage(mPageThreadIso, mIsoImagePage);
         AddUniquePage(mPageThreadIso, mAdvacnesPage);

         // page thread all needs to contain all pages and each page only once.
         AddUniquePage( mPageThreadAll, mConnectionPage);
         AddUniquePage(mPageThreadAll, mDevicePage);
         AddUniquePage(mPageThreadAll, mIsoImagePage);
         AddUniquePage(mPageThreadAll, mAdvacnesPage);
         
         // The all-pages list is used so that pages shared by both threads are attached to the
         // wizard only once.
         foreach( HWzBasePage page in mPageThreadAll) {
            page.AttachPageWizard(PageWizard);
         }
      }

      #region Event Hooking and Handlers
      /// <summary>
      /// Only a VirtualCdRomBuilder gets the backing-change handler; any other builder type asserts
      /// and is ignored.
      /// </summary>
      protected override void HookEventHandlers(VirtualDeviceBuilder data) {
         VirtualCdRomBuilder builder = data as VirtualCdRomBuilder;
         VpxDebug.Assert(null != builder);
         if(null != builder) {
            builder.BackingOptionChanged += new EventHandler(OnBackingOptionChanged);
         }
      }
      
      protected override void UnhookEventHandlers(VirtualDeviceBuilder data) {
      }  

      #endregion

      #region WizardPages
      private CdRomConnectionPage mConnectionPage;
      private CdRomDevicePage mDevicePage;
      private CdRomIsoImagePage mIsoImagePage;
      private CdRomAdvancedPage mAdvacnesPage;

      private System.Collections.ArrayList mPageThreadIso = new ArrayList();
      private System.Collections.ArrayList mPageThreadDisk = new ArrayList();
      private System.Collections.ArrayList mPageThreadAll = new ArrayList();


      /// <summary>
      /// Contains uses Equals, so the same page object added twice is kept only once.
      /// </summary>
      private void AddUniquePage(System.Collections.ArrayList array, TocWzPage page) {
         if(!(array.Contains(page))) {
            array.Add(page);
         }
      }
  

      /// <summary>
      /// Returns a copy, so callers cannot change the stored list.
      /// </summary>
      public override IEnumerable GetPages() {
         VpxDebug.Assert(null != mConnectionPage);
         VpxDebug.Assert(null != mDevicePage);
         VpxDebug.Assert(null != mIsoImagePage);

         ArrayList retVal = mPageThreadAll.Clone() as ArrayList;
         return retVal;
      }
      #endregion

      private VirtualCdRomBuilder GetBuilder() {
         return (VirtualCdRomBuilder)GetDeviceBuilder();
      }

      /// <summary>
      /// The new list is used only in the fallback case; the other branches replace it with copies
      /// of the stored threads.
      /// </summary>
      public override IEnumerable GetPageThread() {
         ArrayList retVal = new ArrayList();
         VirtualCdRomBuilder builder = GetBuilder();
         if(null != builder && builder.BackingOption == VirtualCdRomBuilder.BackingOptions.DiskDrive) {
            retVal = mPageThreadDisk.Clone() as ArrayList;
         } else if(null != builder && builder.BackingOption == VirtualCdRomBuilder.BackingOptions.FileImage) {
            retVal = mPageThreadIso.Clone() as ArrayList;
         } else {
            retVal.Add(mConnectionPage);
         }
         return retVal;
      }


      /// <summary>
      /// Tells the wizard to ask for the page thread again, since the backing option decides which
      /// pages follow.
      /// </summary>
      private void OnBackingOptionChanged(object source, EventArgs args) {
         FirePageThreadChanged();
      }
   }
}
