namespace VpxClient.HostConfig
{
	using System.Collections.Generic;
	using System.Windows.Forms;
	using EvteTo.Vim.Ui.Framework;
	using Vmomi;
	using VpxClient.Common.UICommands;

	/// <summary>
	/// Lists the hosts a datastore rescan skipped, each with the reason it was skipped. Opened on
	/// an entity, the caption names that entity.
	/// </summary>
	public class FormHostsRescanProblems : VpxClient.HostConfig.FormPropertiesBase
	{
		private System.Windows.Forms.ListView mListHosts;
		private VimContext mVimContext;

		public FormHostsRescanProblems(VimContext vimContext)
		{
			mVimContext = vimContext;
			mListHosts = new System.Windows.Forms.ListView();
			mListHosts.View = View.Details;
			mListHosts.FullRowSelect = true;
			mListHosts.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			mListHosts.Columns.Add(string.Empty, 200);
			mListHosts.Columns.Add(string.Empty, 150);
			mListHosts.Location = new System.Drawing.Point(8, 8);
			mListHosts.Size = new System.Drawing.Size(ClientSize.Width - 16, ClientSize.Height - 56);
			mListHosts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(mListHosts);
			FormCloseStyle = FormCloseStyles.Close;
		}

		/// <summary>
		/// The hosts of the list that the rescan skipped.
		/// </summary>
		public void Init(ICollection<HostSystem> hosts, List<RescanDatastores.SkippedHostInfo> skippedHosts)
		{
			FillHosts(skippedHosts);
		}

		/// <summary>
		/// The hosts under the entity that the rescan skipped.
		/// </summary>
		public void Init(ManagedEntity entity, List<RescanDatastores.SkippedHostInfo> skippedHosts)
		{
			Text = mVimContext.Service.Inventory.GetName(entity);
			FillHosts(skippedHosts);
		}

		private void FillHosts(List<RescanDatastores.SkippedHostInfo> skippedHosts)
		{
			mListHosts.BeginUpdate();
			mListHosts.Items.Clear();
			foreach (RescanDatastores.SkippedHostInfo info in skippedHosts)
			{
				ListViewItem item = new ListViewItem(mVimContext.Service.Inventory.GetName(info.host));
				item.SubItems.Add(info.reason.ToString());
				item.Tag = info.host;
				mListHosts.Items.Add(item);
			}
			mListHosts.EndUpdate();
		}
	}
}
