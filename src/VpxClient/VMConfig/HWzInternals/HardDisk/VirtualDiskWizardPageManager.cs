/*
 * Supplies the hard disk wizard's pages as three ordered sequences, one per way of obtaining a
 * disk, picked by the builder's CreateDiskOption. The constructor first makes the type selection
 * and advanced options pages shared members of every sequence. BuildAllPages then gathers each
 * distinct page instance once, and every one is attached to the wizard. When the builder raises
 * BackingOptionChanged the manager signals a page sequence change. GetPageThread returns a copy of
 * the sequence that fits the option in effect at that moment.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using EvteTo.Vim.Ui.Framework;


using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig.HWzInternals.HardDisk {
    class VirtualDiskWizardPageManager : HWzPageManager {
        /// <summary>
        /// The A, B and C fields feed the create, existing disk and mapped LUN sequences. mPageC3
        /// is its own datastore page instance, separate from mPageA3.
        /// </summary>
        private TocWzPage mPageA1 = new HDSelectDiskTypePage();
        private TocWzPage mPageA2 = new HDDiskCapacityPage();
        private TocWzPage mPageA3 = new HDSelectDataStorePage();
        private TocWzPage mPageA4 = new HDAdvancedOptionsPage();
        private TocWzPage mPageB1 = null; //Same as mPageA1 for reuse other
        private TocWzPage mPageB2 = new HDSelectExistingDiskPage();
        private TocWzPage mPageB3 = null; //Same as mPageA4 for reuse other
        private TocWzPage mPageC1 = null; //Same as mPageA1 for reuse other
        private TocWzPage mPageC2 = new HDSelectTargetLUNPage();
        private TocWzPage mPageC3 = new HDSelectDataStorePage();
        private TocWzPage mPageC4 = new DiskCompatibilityModePage();
        private TocWzPage mPageC5 = null; //Same as mPageA4 for reuse other

        /// <summary>
        /// Each sequence list holds pages in the order the wizard shows them for one disk option.
        /// </summary>
        private ArrayList mPageThreadCreateDisk = new ArrayList();
        private ArrayList mPageThreadExistingDisk = new ArrayList();
        private ArrayList mPageThreadMappedLunDisk = new ArrayList();
        /// <summary>
        /// Holds each distinct page once, even when it belongs to several sequences.
        /// </summary>
        private ArrayList mPages = new ArrayList();

        public VirtualDiskWizardPageManager(TocWizard myBoss) : base(myBoss) {
            // The aliasing must run before the Build calls. Otherwise B1, B3, C1 and C5 would be
            // added as null and trip the non-null asserts in BuildAllPages.
            mPageC1 = mPageB1 = mPageA1;
            mPageC5 = mPageB3 = mPageA4;
            BuildCreateDiskThread();
            BuildExistinDiskThread();
            BuildMappedLunThread();
            BuildAllPages();
            // Every distinct page is attached to the wizard once, including pages the current
            // option does not show.
            foreach (HWzBasePage page in mPages) {
                page.AttachPageWizard(myBoss);
            }
        }

        /// <summary>
        /// Because mPageA1 is shared by all three sequences, this setting affects the first page of
        /// every sequence.
        /// </summary>
        public void ShowNoDiskOption(bool show) {
            HDSelectDiskTypePage pageSelectDiskType = mPageA1 as HDSelectDiskTypePage;
            if (null != pageSelectDiskType) {
                pageSelectDiskType.ShowNoDiskOption = show;
            }
        }

        private void BuildCreateDiskThread() {
            // Each Build method is meant to run once on an empty list. The assert flags a second
            // run in debug builds, and Clear keeps the list from holding duplicates either way.
            VpxDebug.Assert(mPageThreadCreateDisk.Count == 0);
            mPageThreadCreateDisk.Clear();
            mPageThreadCreateDisk.Add(mPageA1);
            mPageThreadCreateDisk.Add(mPageA2);
            mPageThreadCreateDisk.Add(mPageA4);
            VpxDebug.Assert(mPageThreadCreateDisk.Count == 3);
        }

        private void BuildExistinDiskThread() {
            VpxDebug.Assert(mPageThreadExistingDisk.Count == 0);
            mPageThreadExistingDisk.Clear();
            mPageThreadExistingDisk.Add(mPageB1);
            mPageThreadExistingDisk.Add(mPageB2);
            mPageThreadExistingDisk.Add(mPageB3);
            VpxDebug.Assert(mPageThreadExistingDisk.Count == 3);
        }

        private void BuildMappedLunThread() {
            VpxDebug.Assert(mPageThreadMappedLunDisk.Count == 0);
            mPageThreadMappedLunDisk.Clear();
            mPageThreadMappedLunDisk.Add(mPageC1);
            mPageThreadMappedLunDisk.Add(mPageC2);
            mPageThreadMappedLunDisk.Add(mPageC3);
            mPageThreadMappedLunDisk.Add(mPageC4);
            mPageThreadMappedLunDisk.Add(mPageC5);
            VpxDebug.Assert(mPageThreadMappedLunDisk.Count == 5);
        }

        /// <summary>
        /// Merges the sequences with Contains, so shared instances are kept once. For example, 3 +
        /// 3 + 5 = 11 entries reduce to 7 pages: A1, A2, A4, B2, C2, C3 and C4.
        /// </summary>
        private void BuildAllPages() {
            foreach (object obj in mPageThreadCreateDisk) {
                VpxDebug.Assert(null != obj);
                if (!mPages.Contains(obj)) {
                    mPages.Add(obj);
                }
            }
            foreach (object obj in mPageThreadExistingDisk) {
                VpxDebug.Assert(null != obj);
                if (!mPages.Contains(obj)) {
                    mPages.Add(obj);
                }
            }
            foreach(object obj in mPageThreadMappedLunDisk) {
                VpxDebug.Assert(null != obj);
                if (! mPages.Contains(obj)) {
                    mPages.Add(obj);
                }
            }
        }

        /// <summary>
        /// Returns a shallow copy, so a caller that edits the list cannot change the stored
        /// sequences.
        /// </summary>
        public override IEnumerable GetPageThread() {
            ArrayList pageThread = null;
            switch (GetDeviceBuilder().CreateDiskOption) {
                case VirtualDiskBuilder.CreateDiskOptions.CreateDisk:
                    pageThread = (ArrayList)(mPageThreadCreateDisk.Clone());
                    break;
                case VirtualDiskBuilder.CreateDiskOptions.ReuseDisk:
                    pageThread = (ArrayList)(mPageThreadExistingDisk.Clone());
                    break;
                case VirtualDiskBuilder.CreateDiskOptions.MappedLun:
                    pageThread = (ArrayList)(mPageThreadMappedLunDisk.Clone());
                    break;
                // With no disk chosen only the type selection page is offered, so the user can
                // still pick an option.
                case VirtualDiskBuilder.CreateDiskOptions.None:
                    pageThread = new ArrayList();
                    pageThread.Add(mPageA1);
                    break;
                // Any other option asserts and returns null.
                default:
                    VpxDebug.Assert(false);
                    break;
            }
            return pageThread;
        }

        /// <summary>
        /// Returns the live list rather than a copy.
        /// </summary>
        public override IEnumerable GetPages() {
            return mPages;
        }

        /// <summary>
        /// The explicit cast throws if the base builder is some other builder type.
        /// </summary>
        private VirtualDiskBuilder GetDeviceBuilder() {
            return (VirtualDiskBuilder)base.GetDeviceBuilder();
        }

        /// <summary>
        /// Only a VirtualDiskBuilder is subscribed, because the page sequence depends on its disk
        /// option.
        /// </summary>
        protected override void HookEventHandlers(VirtualDeviceBuilder source) {
            if (source is VirtualDiskBuilder) {
                (source as VirtualDiskBuilder).BackingOptionChanged += new EventHandler(
                    OnBackingOptionChanged);
            }
            else {
                VpxDebug.Assert(false);
            }
        }

        /// <summary>
        /// Raising the change lets listeners ask GetPageThread again for the sequence that matches
        /// the new option.
        /// </summary>
        private void OnBackingOptionChanged(object sender, EventArgs e) {
            FirePageThreadChanged();
        }
    }
}
