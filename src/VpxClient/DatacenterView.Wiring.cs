using System.Collections;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Controls;
using VpxClient.Common.Util;
using VpxClientCommon;

namespace VpxClient
{
	public partial class DatacenterView : ViewData
	{
		/// <summary>
		/// A Dynamic spec that identifies the properties that the ViewData requires when the <see cref="IVimContext"/>
		/// is initialized to this one.
		/// 
		/// The only important class here is the root folder <see cref="Folder"/>. None of
		/// its properties is needed.
		/// </summary>
		public override DynamicPropertySpec VimContextSpec
		{
			get
			{
				DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
				spec.AddPropertyId(typeof(Vmomi.Folder));
				return spec;
			}
		}

		/// <summary>
		/// Init(...) is called by the <see cref="IComponentManager"/> after so that the ViewData
		/// can finalize its initialization.
		/// </summary>
		/// <param name="main"></param>
		/// <param name="parent"></param>
		public override void Init(Form main, Control parent, long styleEx)
		{
			base.Init(main, parent, styleEx);

			// Setting up filtering
			ColumnHeaderCollection nameColumns = new ColumnHeaderCollection();
			// Filtering matches the name column only; the host and machine count columns are left
			// out of the default filter.
			nameColumns.Add(m_nameColumn);
			m_datacenterList.DefaultFilterColumns = nameColumns;

			// Called after the default filter columns are set so the filter control can use them.
			CreateFilterControl(m_datacenterList);

			// Load column images
			m_nameColumn.AddColumnImage(Common.Localization.Resource.GetImage("icons/datacenter"));
			// Kept at 1 to match the single datacenter icon added just above.
			m_nameColumn.ColumnImageCount = 1;
		}

		/// <summary>
		/// Get the object currently selected in this ViewData.
		/// </summary>
		/// <param name="ignoreFocus">
		/// if <code>true</code> the object will be returned even if this
		/// ViewData has no focus; else the object returned will be <code>null</code>
		/// </param>
		/// <returns>the object that is currently selected.</returns>
		public override ArrayList GetCurrSelectionObject(bool ignoreFocus)
		{
			// Without focus, the selection is hidden unless the caller passes ignoreFocus, so
			// commands do not act on a list the user is not looking at.
			if (!ignoreFocus && !m_datacenterList.Focused)
			{
				return null;
			}

			return m_datacenterList.GetSelection();
		}

		/// <summary>
		/// Called when the view is activated; gives the focus to the datacenter list.
		/// </summary>
		public override void ViewActivated()
		{
			base.ViewActivated();
			// Puts keyboard focus on the list, which is what makes GetCurrSelectionObject return a
			// selection without ignoreFocus.
			m_datacenterList.Select();
		}

		#region UI element event handling

		#region Context Menu

		/// <summary>
		/// Perform rename of datacenter.
		/// </summary>
		/// <returns></returns>
		public override bool DoRename()
		{
			return m_datacenterList.DoRename();
		}

		/// <summary>
		/// Handle remove/delete
		/// </summary>
		/// <returns>true to accept the change</returns>
		public override bool DoRemove()
		{
			// Delete goes to the list; the designer sets EnableDelete to false, so the list
			// decides whether deletion proceeds.
			return m_datacenterList.DoDelete();
		}

		#endregion Context Menu

		#region QuickStats

		public override Control Selectable(bool ignoreCount)
		{
			// An empty list is not offered as a focus target unless ignoreCount is set, so null
			// here means there is nothing to select.
			if (ignoreCount || m_datacenterList.Items.Count > 0)
			{
				return m_datacenterList;
			}
			else
			{
				return null;
			}
		}

		#endregion QuickStats

        #endregion UI element event handling
    }
}
