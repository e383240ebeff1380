using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using VpxClientCommon;

namespace VpxClient.StoragePBM
{
	/// <summary>
	/// Panel for one storage profile; forwards profile-change subscriptions and service-loss
	/// notices to child views that implement IStorageProfileChangedCapable.
	/// </summary>
	public class StorageProfilePropView : VpxClientCommon.PropViewBase, IStorageProfileChangedCapable
	{
		private EventHandler mStorageProfileChanged;
		private System.ComponentModel.IContainer components;

		public event EventHandler StorageProfileChanged
		{
			add
			{
				mStorageProfileChanged += value;
				foreach (EvteTo.CustomControls.ViewEx v in Views)
				{
					if (v is IStorageProfileChangedCapable)
					{
						(v as IStorageProfileChangedCapable).StorageProfileChanged += value;
					}
				}
			}
			remove
			{
				// Unsubscribing also detaches the handler from every current child view, so a
				// handler attached through OnControlAdded does not outlive its removal here.
				mStorageProfileChanged -= value;

				// Also remote the event from views
				// in case the subscriber forgot about it
				foreach (EvteTo.CustomControls.ViewEx v in Views)
				{
					if (v is IStorageProfileChangedCapable)
					{
						(v as IStorageProfileChangedCapable).StorageProfileChanged -= value;
					}
				}
			}
		}

		public StorageProfilePropView() : base()
		{
			// This call is required for the designer.
			InitializeComponent();
		}

		/******* PLEASE USE THE WINDOWS FORM DESIGNER TO ADD/MODIFY UI FEATURES *********/

		#region Overrides

		public override void OnFirstVimContext()
		{
			// Tabs are added before Init so it sees them when it runs.
			AddTabs();

			this.Init((Form)null, this.Parent, 0L);

			SetScrollTabBtnPos(EventArgs.Empty);

			// Subscribing here rather than in the constructor ties the settings hook to the first
			// context; the handler is removed in Dispose.
			VpxClient.ClientSettings.Form.OnGettingStartedTabEnabled +=
				OnGettingStartedTabEnabled;

			base.OnFirstVimContext();
		}

		#endregion

		#region IStorageProfileChangedCapable

		/// <summary>
		/// Left empty; nothing is raised from this panel.
		/// </summary>
		public void FireStorageProfileChanged()
		{
		}

		public void HandleServiceConnectionLoss(VmomiSupport.Service service)
		{
			foreach (EvteTo.CustomControls.ViewEx v in Views)
			{
				if (v is IStorageProfileChangedCapable)
				{
					(v as IStorageProfileChangedCapable).HandleServiceConnectionLoss(service);
				}
			}

			// Views nested further down are not in Views, so they are notified separately; a view
			// found in both lists is notified twice.
			foreach (EvteTo.CustomControls.ViewEx v in this.IndirectlyNestedViews)
			{
				if (v is IStorageProfileChangedCapable)
				{
					(v as IStorageProfileChangedCapable).HandleServiceConnectionLoss(service);
				}
			}
		}

		#endregion

		#region Protected

		protected override void OnControlAdded(System.Windows.Forms.ControlEventArgs e)
		{
			base.OnControlAdded(e);

			// Handlers subscribed before the child is added are passed on here; a handler added
			// later is attached to the present views by the event's add accessor.
			if (mStorageProfileChanged != null &&
				e != null &&
				e.Control is IStorageProfileChangedCapable)
			{
				(e.Control as IStorageProfileChangedCapable).StorageProfileChanged +=
					mStorageProfileChanged;
			}
		}

		protected override void OnControlRemoved(System.Windows.Forms.ControlEventArgs e)
		{
			base.OnControlRemoved(e);

			// Detach on removal so a removed child view keeps no reference to this panel's
			// subscribers.
			if (mStorageProfileChanged != null &&
				e != null &&
				e.Control is IStorageProfileChangedCapable)
			{
				(e.Control as IStorageProfileChangedCapable).StorageProfileChanged -=
					mStorageProfileChanged;
			}
		}

		#endregion

		#region Private

		private void OnGettingStartedTabEnabled(bool enabled)
		{
			AddRemoveTabs(enabled);
		}

		private void AddTabs()
		{
			AddTabButton(
				VpxClient.Common.Localization.Resource.GetString("StoragePBM.GettingStartedTab"),
				EvteTo.CustomControls.ViewID.GETTING_STARTED_TAB,
				typeof(VpxClient.GettingStarted.StorageProfileHtmlView));

			AddTabButton(
				VpxClient.Common.Localization.Resource.GetString("StoragePBM.StorageProfilePropView.SummaryTab"),
				EvteTo.CustomControls.ViewID.SUMMARY_TAB,
				typeof(StorageProfileSummaryView));

			AddTabButton(
				VpxClient.Common.Localization.Resource.GetString("StoragePBM.StorageProfilePropView.VMsTab"),
				EvteTo.CustomControls.ViewID.STORAGE_PROFILE_VMs_TAB,
				typeof(StorageProfileVMsView));
		}

		/// <summary>
		/// The tab is found by its localized caption, which must match the text passed in AddTabs.
		/// </summary>
		private void AddRemoveTabs(bool enabled)
		{
			if (!enabled)
			{
				RemoveTab(VpxClient.Common.Localization.Resource.GetString("StoragePBM.GettingStartedTab"));
			}
			else
			{
				PutTabBack(VpxClient.Common.Localization.Resource.GetString("StoragePBM.GettingStartedTab"));
			}
		}

		#endregion

		#region Auto-generated Code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				VpxClient.ClientSettings.Form.OnGettingStartedTabEnabled -=
					OnGettingStartedTabEnabled;

				if ( components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			// 
			// StorageProfilePropView
			// 
			this.SuspendLayout();
			this.Name = "StorageProfilePropView";
			this.Size = new System.Drawing.Size(377, 243);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
