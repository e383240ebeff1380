/*
 * Builds a tree of report items for license reports and a list view that works on those rows by
 * index. Each item sorts its children by caption, recursively. Entity items choose an icon index
 * from the entity's kind and connection state. License key items show a localized placeholder
 * caption in place of the evaluation key. The list view's public methods turn a row index into an
 * item through one bounds-checked lookup, then call the inherited expand, collapse and parent
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using EvteTo.CustomControls;
namespace VpxClient.Licensing.Controls {

	internal class ReportItem : IComparable<ReportItem> {
		private readonly string			mItemCaption;
		private object					mTag;
		private readonly List<ReportItem>	mSubItems = new List<ReportItem>();

		public string ItemCaption {
			get {
				return mItemCaption;
			}
		}
		public List<ReportItem> SubItems {
			get {
				return mSubItems;
			}
		}
		public object Tag {
			get {
				return mTag;
			}
			set {
				mTag = value;
			}
		}

		public ReportItem(string itemCaption) {
			mItemCaption = itemCaption;
		}

		/// <summary>
		/// Sorts this level by caption, then recurses into each child, so every level ends up
		/// ordered; this item's own place is set by its parent's sort.
		/// </summary>
		public void Sort() {
			mSubItems.Sort();
			foreach (ReportItem child in mSubItems) {
				child.Sort();
			}
		}

		/// <summary>
		/// Uses the culture-sensitive String.Compare, which puts a null caption before any string;
		/// a null other is placed after this item.
		/// </summary>
		public int CompareTo(ReportItem other) {
			if (other != null) {
				return String.Compare(mItemCaption, other.mItemCaption);
			}
			return -1;
		}
	}
	internal class EntityReportItem : ReportItem {
		private readonly VpxClient.Licensing.InMemoryModel.LicenseEntity	mLicenseEntity;
		private readonly string				mCapacity;
		private readonly int				mImageIndex;
		private string						mExpirationDate;
		private readonly bool				mIsEntityDisconnected;

		public VpxClient.Licensing.InMemoryModel.LicenseEntity LicenseEntity {
			get {
				return mLicenseEntity;
			}
		}
		public string Capacity {
			get {
				return mCapacity;
			}
		}
		public int ImageIndex {
			get {
				return mImageIndex;
			}
		}
		public string ExpirationDate {
			get {
				return mExpirationDate;
			}
			set {
				mExpirationDate = value;
			}
		}
		public bool IsEntityDisconnected {
			get {
				return mIsEntityDisconnected;
			}
		}

		/// <summary>
		/// The disconnected flag is copied once here, so later changes to Connected are not
		/// reflected; for example, a connected host gets icon 1 and a disconnected host gets icon
		/// 3.
		/// </summary>
		public EntityReportItem(VpxClient.Licensing.InMemoryModel.LicenseEntity licenseEntity, string capacity) : base(Util.FormatLicenseEntityName(licenseEntity)) {
			mLicenseEntity = licenseEntity;
			mCapacity = capacity;
			mIsEntityDisconnected = !licenseEntity.Connected;

			if (licenseEntity is VpxClient.Licensing.InMemoryModel.HostLicenseEntity) {
				mImageIndex = (licenseEntity.Connected ? 1 : 3);
			}
			else if (licenseEntity is VpxClient.Licensing.InMemoryModel.VcLicenseEntity) {
				mImageIndex = 2;
			}
			else if (licenseEntity is VpxClient.Licensing.InMemoryModel.SolutionLicenseEntity) {
				mImageIndex = 4;
			}
			else {
				mImageIndex = 0;
			}
		}
	}

	internal class LicenseKeyReportItem : ReportItem {
		private VpxClient.Licensing.InMemoryModel.LicenseData	mLicenseData;

		public VpxClient.Licensing.InMemoryModel.LicenseData LicenseData {
			get {
				return mLicenseData;
			}
		}

		/// <summary>
		/// licenseData is dereferenced before the body runs, so it must not be null.
		/// </summary>
		public LicenseKeyReportItem(VpxClient.Licensing.InMemoryModel.LicenseData licenseData) : base((licenseData.LicenseKey == Util.EVALUATION_LICENSE) ? VpxClient.Common.Localization.Resource.GetString("Licensing.AssignLicenses.NoLicenseKey") : licenseData.LicenseKey) {
			mLicenseData = licenseData;
		}
	}

	public class LicensesListViewBase : ListViewEx {

		public void ExpandAll() {
			// Items.Count is read on each pass, so any rows added while expanding are also
			// visited.
			for (int i = 0; i < Items.Count; i ++) {
				ExpandItem(Items[i]);
			}
		}

		public void CollapseAll() {
			// Walks from the last row down, so removing rows after the current index does not
			// shift the rows still to visit.
			for (int i = Items.Count - 1; i >= 0; i --) {
				CollapseItem(Items[i]);
			}
		}

		public void Expand(int iRow) {
			ListViewItem item = GetItem(iRow);
			if (item != null) {
				ExpandItem(item);
			}
		}

		public void Collapse(int iRow) {
			ListViewItem item = GetItem(iRow);
			if (item != null) {
				CollapseItem(item);
			}
		}

		/// <summary>
		/// Counts parent hops up to a root, and stops if an item is its own parent; for example, a
		/// row whose grandparent is a root gives 2, and a bad row gives -1.
		/// </summary>
		public int Level(int iRow) {
			ListViewItem item = GetItem(iRow);
			if (item == null) {
				return -1;
			}
			ListViewItem parentItem = GetParentItem(item);
			int level = 0;
			while (parentItem != null && (object)parentItem != (object)item) {
				item = parentItem;
				parentItem = GetParentItem(parentItem);
				level ++;
			}
			return level;
		}

		public bool IsExpanded(int iRow) {
			ListViewItem item = GetItem(iRow);
			// An out-of-range row reports as expanded.
			if (item == null) {
				return true;
			}
			return GetItemExpandState(item);
		}

		public bool IsExpandable(int iRow) {
			ListViewItem item = GetItem(iRow);
			if (item != null) {
				ItemInfo itemTargetInfo = item.Tag as ItemInfo;
				if (itemTargetInfo != null) {
					return (itemTargetInfo.ChildItemCount > 0);
				}
			}
			return false;
		}

		/// <summary>
		/// Valid rows run from 0 to Items.Count-1; any other index yields null.
		/// </summary>
		private ListViewItem GetItem(int iRow) {
			if (Items.Count > iRow && iRow >= 0) {
				return Items[iRow];
			}
			return null;
		}

	}
}
