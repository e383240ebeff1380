/*
 * Shows the failover order held in the parent wizard's switch spec as two lists of adapter names,
 * one active and one standby. The order is read into the lists on activation and written back only
 * in ValidateData. Between those two points, the buttons reorder entries within a list or move
 * them across. At most one list holds a selection at a time, and the button states depend on that.
 */
namespace VpxClient.HostConfig.EthernetVSwitches.AddAdapterWizard
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using QuabeVia;
	using VpxClientCommon.WizardFramework;
	using VpxClient.Common.Localization;

	/// <summary>
	/// Second page of the add-adapter wizard: the failover order of the switch's adapters, the
	/// ones just selected included (the previous page put them among the active ones). Adapters
	/// move up and down and between the active and the standby list; on Next the order goes into
	/// the wizard's switch spec, which the finish sends to the host.
	/// </summary>
	public class SelectNicOrder : TocWzPage
	{
		private AddAdapterWizard mParent;
		private readonly ListBox mActiveList = new ListBox();
		private readonly ListBox mStandbyList = new ListBox();
		private readonly Button mUpButton = new Button();
		private readonly Button mDownButton = new Button();
		private readonly Button mToStandbyButton = new Button();
		private readonly Button mToActiveButton = new Button();

		public SelectNicOrder(TocWizard parent) : base(parent)
		{
			// The cast throws unless the parent is an AddAdapterWizard, whose spec the page edits.
			mParent = (AddAdapterWizard)parent;
			mGroupDepth = 0;
			mTitle = Resource.GetString("AddAdapterWizard.SelectNicOrder.Title");
			mSubtitle = Resource.GetString("AddAdapterWizard.SelectNicOrder.SubTitle");
			mTocEntry = Resource.GetString("AddAdapterWizard.SelectNicOrder.TOCEntry");
			InitializeComponent();
		}

		/// <summary>
		/// Lists the order of the spec as the previous page left it.
		/// </summary>
		public override void OnActivate()
		{
			base.OnActivate();
			// Both lists are rebuilt from the spec on every activation, so moves that ValidateData
			// has not yet written are replaced.
			mActiveList.Items.Clear();
			mStandbyList.Items.Clear();
			Vmomi.Host.NetworkPolicy.NicOrderPolicy order = NicOrder();
			if (order != null)
			{
				Fill(mActiveList, order.ActiveNic);
				Fill(mStandbyList, order.StandbyNic);
			}
			UpdateButtons();
		}

		/// <summary>
		/// Writes the order into the switch spec and queues the spec for the finish.
		/// </summary>
		public override PageValidationResult ValidateData()
		{
			// Unlike NicOrder, this expects Spec, its Policy and its NicTeaming to be set already,
			// and only creates the NicOrder when it is missing.
			Vmomi.Host.VirtualSwitch.Specification spec = mParent.Spec;
			if (spec.Policy.NicTeaming.NicOrder == null)
			{
				spec.Policy.NicTeaming.NicOrder = Vmomi.Host.NetworkPolicy.NicOrderPolicy.NewInstance();
			}
			spec.Policy.NicTeaming.NicOrder.ActiveNic = Items(mActiveList);
			// The active list is always written, even when it is empty, but an empty standby list
			// is stored as null.
			spec.Policy.NicTeaming.NicOrder.StandbyNic = mStandbyList.Items.Count == 0 ? null : Items(mStandbyList);
			// Keyed by switch name, so validating again replaces the earlier entry instead of
			// adding a second one.
			mParent.VsUpdates[mParent.vSwitch.Name] = spec;
			return base.ValidateData();
		}

		private Vmomi.Host.NetworkPolicy.NicOrderPolicy NicOrder()
		{
			Vmomi.Host.VirtualSwitch.Specification spec = mParent.Spec;
			return spec == null || spec.Policy == null || spec.Policy.NicTeaming == null ? null : spec.Policy.NicTeaming.NicOrder;
		}

		private static void Fill(ListBox list, StringArray nics)
		{
			if (nics != null)
			{
				foreach (string nic in nics)
				{
					list.Items.Add(nic);
				}
			}
		}

		private static StringArray Items(ListBox list)
		{
			StringArray nics = new StringArray();
			foreach (string nic in list.Items)
			{
				nics.Append(nic);
			}
			return nics;
		}

		/// <summary>
		/// The active list is checked first; the result is null when neither list has a selection.
		/// </summary>
		private ListBox SelectedList
		{
			get
			{
				if (mActiveList.SelectedIndex >= 0)
				{
					return mActiveList;
				}
				return mStandbyList.SelectedIndex >= 0 ? mStandbyList : null;
			}
		}

		private void UpdateButtons()
		{
			ListBox list = SelectedList;
			// With three items and index 2 selected, Up is enabled because 2 > 0, and Down is not
			// because 2 < 2 is false.
			mUpButton.Enabled = list != null && list.SelectedIndex > 0;
			mDownButton.Enabled = list != null && list.SelectedIndex < list.Items.Count - 1;
			mToStandbyButton.Enabled = list == mActiveList;
			mToActiveButton.Enabled = list == mStandbyList;
		}

		/// <summary>
		/// Expects a selection and an offset that stays in range, which the enabled buttons ensure.
		/// For example, index 1 with offset -1 removes the item and reinserts it at 0, and the
		/// selection follows it.
		/// </summary>
		private void Move(int offset)
		{
			ListBox list = SelectedList;
			int index = list.SelectedIndex;
			object nic = list.Items[index];
			list.Items.RemoveAt(index);
			list.Items.Insert(index + offset, nic);
			list.SelectedIndex = index + offset;
		}

		private void MoveBetween(ListBox from, ListBox to)
		{
			object nic = from.SelectedItem;
			from.Items.Remove(nic);
			// The adapter goes to the end of the target list. Selecting it there raises
			// OnSelected, which clears any selection left in the source list.
			to.Items.Add(nic);
			to.SelectedItem = nic;
		}

		private void OnSelected(object sender, EventArgs e)
		{
			// One selection at a time, across both lists.
			ListBox other = sender == mActiveList ? mStandbyList : mActiveList;
			if (((ListBox)sender).SelectedIndex >= 0 && other.SelectedIndex >= 0)
			{
				other.ClearSelected();
			}
			UpdateButtons();
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			Label activeLabel = new Label();
			activeLabel.Text = Resource.GetString("AddAdapterWizard.SelectNicOrder.ActiveAdapters");
			activeLabel.Location = new Point(8, 8);
			activeLabel.AutoSize = true;
			mActiveList.Location = new Point(8, 28);
			mActiveList.Size = new Size(240, 100);
			Label standbyLabel = new Label();
			standbyLabel.Text = Resource.GetString("AddAdapterWizard.SelectNicOrder.StandbyAdapters");
			standbyLabel.Location = new Point(8, 140);
			standbyLabel.AutoSize = true;
			mStandbyList.Location = new Point(8, 160);
			mStandbyList.Size = new Size(240, 100);
			mActiveList.SelectedIndexChanged += OnSelected;
			mStandbyList.SelectedIndexChanged += OnSelected;

			Button[] buttons = { mUpButton, mDownButton, mToStandbyButton, mToActiveButton };
			string[] texts = { "AddAdapterWizard.SelectNicOrder.MoveUp", "AddAdapterWizard.SelectNicOrder.MoveDown",
				"AddAdapterWizard.SelectNicOrder.MoveToStandby", "AddAdapterWizard.SelectNicOrder.MoveToActive" };
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].Text = Resource.GetString(texts[i]);
				buttons[i].Location = new Point(260, 28 + i * 30);
				buttons[i].Size = new Size(110, 24);
			}
			mUpButton.Click += delegate { Move(-1); UpdateButtons(); };
			mDownButton.Click += delegate { Move(1); UpdateButtons(); };
			mToStandbyButton.Click += delegate { MoveBetween(mActiveList, mStandbyList); UpdateButtons(); };
			mToActiveButton.Click += delegate { MoveBetween(mStandbyList, mActiveList); UpdateButtons(); };

			Controls.AddRange(new Control[] { activeLabel, mActiveList, standbyLabel, mStandbyList,
				mUpButton, mDownButton, mToStandbyButton, mToActiveButton });
			Name = "SelectNicOrder";
			ResumeLayout(false);
		}
	}
}
