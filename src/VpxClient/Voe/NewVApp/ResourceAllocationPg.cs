/*
 * Wizard page for the CPU and memory allocation of a new vApp. On activation it builds default
 * settings from the wizard's target resource pool into a ResPoolEditInfo and loads them into the
 * resource control. Validation commits the control's values, which the CPU and memory properties
 * then expose and AddSummaryItems formats for the summary list.
 */
using System;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Vmomi;

namespace VpxClient.Voe.NewVApp
{
   public partial class ResourceAllocationPg : TocWzPage
   {
      private NewVAppWizard mNSW;
      private Vmomi.ResourcePool mParentResourcePool;
      private string mUnlimitedString;
      private string mMbString;
      private string mMhzString;

      public ResourceAllocationPg()
      {
         InitializeComponent();
      }

      public ResourceAllocationPg(NewVAppWizard parent)
         : base(parent)
      {
         InitializeComponent();

         mNSW = parent;

         mGroupDepth = 0;

         mTitle = Resource.GetString("NVW.ResourceAllocationPg.Title");
         mSubtitle = Resource.GetString("NVW.ResourceAllocationPg.SubTitle");
         mTocEntry = Resource.GetString("NVW.ResourceAllocationPg.TOCentry");
         mUnlimitedString = Resource.GetString("NVW.ResourceAllocationPg.Unlimited");
         mMbString = Resource.GetString("NVW.ResourceAllocationPg.MB");
         mMhzString = Resource.GetString("NVW.ResourceAllocationPg.MHz");
         mPageContextID = "IDH_VSERVICE_NEW_RESOURCE";
      }

      public override void OnActivate()
      {
         VpxDebug.Assert(mNSW.TargetResourcePool != null);
         // The control is reinitialized only when the target pool differs from the last visit, so
         // the user's edits survive moving between pages as long as the pool stays the same.
         if (mParentResourcePool != mNSW.TargetResourcePool)
         {
            mParentResourcePool = mNSW.TargetResourcePool;
            ResPoolEditInfo resourceInfo;
            VpxClient.Common.Util.Helper.InitResPoolEditInfo(out resourceInfo);
            VpxClient.Common.Util.Helper.SetResourceLimitsForVApp(null, mParentResourcePool, null, ref resourceInfo);
            mResourceControl.Initialize(resourceInfo);
         }
         base.OnActivate();
      }

      public override PageValidationResult ValidateData()
      {
         // Values are copied out of the control only when it passes validation and allows leaving;
         // otherwise the page reports failure and keeps the user here.
         if (mResourceControl.ValidateSettings() && mResourceControl.CanExit)
         {
            mResourceControl.GetResourceControlValues();
            return PageValidationResult.Success;
         }
         return PageValidationResult.Failure;
      }

      public ResourceAllocationInfo CPUResourceAllocation
      {
         get
         {
            return mResourceControl.CPUResourceAllocation;
         }
      }

      public ResourceAllocationInfo MemoryResourceAllocation
      {
         get
         {
            return mResourceControl.MemoryResourceAllocation;
         }
      }

      public override void AddSummaryItems(ListView list)
      {
         ListViewItem item = new ListViewItem(Resource.GetString("NVW.Summary.CPU"));
         item.SubItems.Add(ResourceToString(CPUResourceAllocation, mMhzString));
         list.Items.Add(item);

         item = new ListViewItem(Resource.GetString("NVW.Summary.Memory"));
         item.SubItems.Add(ResourceToString(MemoryResourceAllocation, mMbString));
         list.Items.Add(item);
      }

      private string ResourceToString(ResourceAllocationInfo res, string unit)
      {
         string reservation = res.Reservation.ToString();
         // A missing limit or -1 shows the unlimited text; e.g. reservation 500, limit 2000 and
         // unit MHz give "500 - 2000 MHz", while limit -1 puts the unlimited text in place of
         // 2000.
         string limit = (res.Limit.HasValue && res.Limit != -1) ? res.Limit.ToString() : mUnlimitedString;

         return string.Format("{0} - {1} {2}", reservation, limit, unit);
      }
   }
}
