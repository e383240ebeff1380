/*
 * Shows scheduled tasks in a four-column list and routes the New, Reschedule and Remove buttons to
 * the task scheduler or to the list. Setting VimContext builds a narrower context that holds only
 * the scheduled task manager, then points TargetEntity at the root folder. TargetEntity moves the
 * scheduled-task privilege handlers from the old entity to the new one, and OnPrivilegeUpdate
 * combines each grant with the current selection to enable Remove or Reschedule. A selection
 * change retargets permissions to the first selected task's entity. Disposing clears the target so
 * its handlers are dropped. VimContext must be set before the selection changes, because both
 * paths read mVimContext.Service.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

using VirtualInfrastructure=EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;
using VpxClient.Common;
using VpxClient.Common.Util;
using VpxClientCommon;
using Util=EvteTo.CustomControls.Util;

namespace VpxClient
{
	public class TaskView : VpxClientCommon.ViewData
	{
		#region Objects
		private ColumnHeaderEx mColumnName; 
		private ColumnHeaderEx mColumnDescription;
		private ColumnHeaderEx mColumnLastRun;
		private ColumnHeaderEx mColumnNextRun;
		/// <summary>
		/// The list control holding the tasks; every action, selection query and focus request in
		/// this view is delegated to it.
		/// </summary>
		private TaskList mTaskList;
		/// <summary>
		/// The entity whose scheduled-task privileges currently have handlers registered; null
		/// until the first target is set and again after Dispose.
		/// </summary>
		private Vmomi.ManagedEntity mTargetEntity;
		private System.ComponentModel.Container components = null;
		#endregion

		public TaskView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Only the description column is offered as the default filter column.
			ColumnHeaderCollection filterColumns = new ColumnHeaderCollection();
			filterColumns.Add(mColumnDescription);
			mTaskList.DefaultFilterColumns = filterColumns;
			CreateFilterControl(mTaskList);
			
		}

        public override VirtualInfrastructure.DynamicPropertySpec VimContextSpec
        {
            get
            {
                // The spec is returned empty, so no extra properties are requested.
                VirtualInfrastructure.DynamicPropertySpecImpl dps =
                    new VirtualInfrastructure.DynamicPropertySpecImpl();

                return dps;
            }
        }

        public override VirtualInfrastructure.VimContext VimContext
        {
            get
            {
                // Returns the narrowed context built by the setter, not the object the caller
                // assigned.
                return base.VimContext;
            }
            set
            {
                // A null context or service is ignored, and the previous context stays in place.
                if (value == null || value.Service == null)
                    return;

                // The new context carries only the scheduled task manager, and only when the
                // service exposes one.
                VirtualInfrastructure.DynamicPropertySetImpl vcData = new VirtualInfrastructure.DynamicPropertySetImpl();
                if (value.Service.ServiceInstanceContent.ScheduledTaskManager != null)
                {
                    vcData.AddProperty(value.Service.ServiceInstanceContent.ScheduledTaskManager);
                }
                VirtualInfrastructure.VimContextImpl vimContext = new VirtualInfrastructure.VimContextImpl();
                vimContext.Service = value.Service;
                vimContext.Data = vcData;
                // The base receives the new context object, so later reads of VimContext see only
                // the scheduled task manager as data.
                base.VimContext = vimContext;

				// This must run after base.VimContext is set, because the TargetEntity setter
				// reaches the service through mVimContext.
				TargetEntity = mVimContext.Service.ServiceInstanceContent.RootFolder;
            }
        }

		#region Refresh methods
        /// <summary>
        /// Called by the permissions manager for each subscribed privilege on the current target.
        /// For example, with two tasks selected, a granted Delete enables Remove, but a granted
        /// Edit still disables Reschedule.
        /// </summary>
        private void OnPrivilegeUpdate(VmomiSupport.PrivilegeUpdateArgs e)
        {
            // Enable, disable toolbar and menu item.
            ViewEx ve = Util.ViewA.GetParent(this);
            if (ve == null)
                return;

            // Remove accepts a multi-selection, while Reschedule needs exactly one selected task.
            if (e.Id == VmomiSupport.PrivilegeIds.ScheduledTask.Delete)
                ve.EnableButton("Remove", e.Granted && mTaskList.SelectedItems.Count > 0);
            else if (e.Id == VmomiSupport.PrivilegeIds.ScheduledTask.Edit)
                ve.EnableButton("Reschedule", e.Granted && mTaskList.SelectedItems.Count == 1);
        }

		/// <summary>
		/// Private, and set from three places: the VimContext setter, the selection handler and
		/// Dispose.
		/// </summary>
		Vmomi.ManagedEntity TargetEntity
		{
			get
			{
				return mTargetEntity;
			}
			set
			{
				// The old value is kept so its handlers can be removed after the field already
				// holds the new one.
				Vmomi.ManagedEntity oldTargetEntity = mTargetEntity;
				mTargetEntity = value;

                QuabeVia.NotifyHandler<VmomiSupport.PrivilegeUpdateArgs> privCB =
                    new QuabeVia.NotifyHandler<VmomiSupport.PrivilegeUpdateArgs>(OnPrivilegeUpdate);
					
				// Handlers are removed with a new delegate instance. This works because .NET
				// delegates to the same method on the same instance compare equal.
				if (oldTargetEntity != null)
				{
                    mVimContext.Service.PermissionsManager.RemoveHandler(oldTargetEntity, VmomiSupport.PrivilegeIds.ScheduledTask.Create, privCB);
                    mVimContext.Service.PermissionsManager.RemoveHandler(oldTargetEntity, VmomiSupport.PrivilegeIds.ScheduledTask.Delete, privCB);
                    mVimContext.Service.PermissionsManager.RemoveHandler(oldTargetEntity, VmomiSupport.PrivilegeIds.ScheduledTask.Edit, privCB);
				}
					
				// A null value, as passed by Dispose, only unregisters; it registers nothing and
				// leaves the buttons unchanged.
				if (value != null)
				{
                    ViewEx ve = Util.ViewA.GetParent(this);
                    if (ve != null)
                    {
                        // Buttons are enabled from the selection alone until OnPrivilegeUpdate
                        // narrows them by the grant on the new target.
                        ve.EnableButton("Remove",  mTaskList.SelectedItems.Count > 0);
                        ve.EnableButton("Reschedule",  mTaskList.SelectedItems.Count == 1);

                    }

                    // Create is subscribed, but OnPrivilegeUpdate acts only on Delete and Edit, so
                    // a Create update changes no button.
                    mVimContext.Service.PermissionsManager.AddHandler(value, VmomiSupport.PrivilegeIds.ScheduledTask.Create, privCB);
                    mVimContext.Service.PermissionsManager.AddHandler(value, VmomiSupport.PrivilegeIds.ScheduledTask.Delete, privCB);
                    mVimContext.Service.PermissionsManager.AddHandler(value, VmomiSupport.PrivilegeIds.ScheduledTask.Edit, privCB);
				}
				
				// Assigned again after the handlers are moved, so the field ends on the new target
				// even if a handler call above changed it.
				mTargetEntity = value;
			}
		}
		#endregion		

		#region Actions
		public void DoNew()
		{
            // Starts a new schedule with null as its first argument and the current service,
            // whatever is selected.
            Common.Util.TaskScheduler.AddSchedule(null, mVimContext.Service);
		}

		private void DoReschedule()
		{
			mTaskList.DoReschedule();
		}

        /// <summary>
        /// Returns the list's own result of the delete, so callers learn whether anything was
        /// removed.
        /// </summary>
        public override bool DoRemove()
		{
			return mTaskList.DoDelete();
		}
		#endregion		
	
		#region Base class overrides
		
		/// <summary>
		/// IDs other than the three listed are ignored, and the result of DoRemove is discarded
		/// here.
		/// </summary>
		public override void ButtonClicked(ButtonEx button)
		{
			switch(button.ID)
			{
				case "New":
					DoNew();
					break;
				case "Reschedule":
					DoReschedule();
					break;
				case "Remove":
					DoRemove();
					break;
			}
		}					

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();

				// Clearing the target unregisters the privilege handlers. If a target is set,
				// mVimContext must still be valid here.
				TargetEntity = null;
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TaskView));
			this.mTaskList = new VpxClient.TaskList();
			this.mColumnDescription = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mColumnLastRun = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mColumnNextRun = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mColumnName = new EvteTo.CustomControls.ColumnHeaderEx();
			this.SuspendLayout();
			// 
			// mTaskList
			// 
			this.mTaskList.AccessibleDescription = resources.GetString("mTaskList.AccessibleDescription");
			this.mTaskList.AccessibleName = resources.GetString("mTaskList.AccessibleName");
			this.mTaskList.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("mTaskList.Alignment")));
			this.mTaskList.AllowColumnReorder = true;
			this.mTaskList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mTaskList.Anchor")));
			this.mTaskList.AntiAliasedText = false;
			this.mTaskList.AutoResizeVertical = false;
			this.mTaskList.AutoSize = false;
			this.mTaskList.BackColor = System.Drawing.Color.White;
			this.mTaskList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mTaskList.BackgroundImage")));
			this.mTaskList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.mTaskList.CacheFilteredItems = false;
			this.mTaskList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mTaskList.CenterDraw = true;
			this.mTaskList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.mColumnName,
																					   this.mColumnDescription,
																					   this.mColumnLastRun,
																					   this.mColumnNextRun});
			this.mTaskList.ColumnsEx.Add(this.mColumnName);
			this.mTaskList.ColumnsEx.Add(this.mColumnDescription);
			this.mTaskList.ColumnsEx.Add(this.mColumnLastRun);
			this.mTaskList.ColumnsEx.Add(this.mColumnNextRun);
			this.mTaskList.DefaultFilterColumns = null;
			this.mTaskList.DefaultShowFiltering = false;
			this.mTaskList.DesignProp = false;
			this.mTaskList.DisplayMessage = "";
			this.mTaskList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mTaskList.Dock")));
			this.mTaskList.DoubleBuffer = true;
			this.mTaskList.DrawGrid = false;
			this.mTaskList.EnableContextMenu = true;
			this.mTaskList.Enabled = ((bool)(resources.GetObject("mTaskList.Enabled")));
			this.mTaskList.EnableDelete = false;
			this.mTaskList.EnableDrag = true;
			this.mTaskList.EnableRename = true;
			this.mTaskList.EnableSetRedraw = true;
			this.mTaskList.EnableSubitemSelection = false;
			this.mTaskList.EndDrag = false;
			this.mTaskList.EndTrack = false;
			this.mTaskList.EscapeEdit = false;
			this.mTaskList.Filtered = false;
			this.mTaskList.Font = ((System.Drawing.Font)(resources.GetObject("mTaskList.Font")));
			this.mTaskList.FullRowSelect = true;
			this.mTaskList.HeaderColumnsWidthProp = "";
			this.mTaskList.HeaderControlHeight = 17;
			this.mTaskList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Flat;
			this.mTaskList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mTaskList.ImeMode")));
			this.mTaskList.InsertItems = false;
			this.mTaskList.IntegralHeight = false;
			this.mTaskList.ItemHeight = 17;
			this.mTaskList.LabelWrap = ((bool)(resources.GetObject("mTaskList.LabelWrap")));
			this.mTaskList.Loading = false;
			this.mTaskList.Location = ((System.Drawing.Point)(resources.GetObject("mTaskList.Location")));
			this.mTaskList.Name = "mTaskList";
			this.mTaskList.OwnerDraw = false;
			this.mTaskList.Path = "/vpx/task/";
			this.mTaskList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mTaskList.RightToLeft")));
			this.mTaskList.SavePropWhenDestroyed = false;
			this.mTaskList.SavePropWhenModified = true;
			this.mTaskList.Size = ((System.Drawing.Size)(resources.GetObject("mTaskList.Size")));
			this.mTaskList.SortedColumnProp = "";
			this.mTaskList.SubitemSelectionIndex = -1;
			this.mTaskList.TabIndex = ((int)(resources.GetObject("mTaskList.TabIndex")));
			this.mTaskList.Text = resources.GetString("mTaskList.Text");
			this.mTaskList.UseHeaderFont = true;
			this.mTaskList.View = System.Windows.Forms.View.Details;
			this.mTaskList.Visible = ((bool)(resources.GetObject("mTaskList.Visible")));
			this.mTaskList.SelectedIndexChanged += new System.EventHandler(this.mTaskList_SelectedIndexChanged);
			// 
			// mColumnDescription
			// 
			this.mColumnDescription.AllowDuplicateText = true;
			this.mColumnDescription.AntiAliasedText = false;
			this.mColumnDescription.CanDrag = true;
			this.mColumnDescription.CanEdit = false;
			this.mColumnDescription.CanResize = true;
			this.mColumnDescription.CanSort = true;
			this.mColumnDescription.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mColumnDescription.ColumnImage")));
			this.mColumnDescription.ColumnImageCount = 1;
			this.mColumnDescription.ColumnImageCountEx = 1;
			this.mColumnDescription.ColumnImageEx = null;
			this.mColumnDescription.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
			this.mColumnDescription.Custom = false;
			this.mColumnDescription.Disabled = false;
			this.mColumnDescription.HeaderImage = null;
			this.mColumnDescription.Hidden = false;
			this.mColumnDescription.ImageOffset = 4;
			this.mColumnDescription.IntegralHeight = false;
			this.mColumnDescription.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mColumnDescription.LinkColor = System.Drawing.Color.Blue;
			this.mColumnDescription.LinkLabel = false;
			this.mColumnDescription.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mColumnDescription.Tag = null;
			this.mColumnDescription.Text = resources.GetString("mColumnDescription.Text");
			this.mColumnDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mColumnDescription.TextAlign")));
			this.mColumnDescription.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
			this.mColumnDescription.TransparentColor = System.Drawing.Color.Aqua;
			this.mColumnDescription.ValidateValue = false;
			this.mColumnDescription.Width = ((int)(resources.GetObject("mColumnDescription.Width")));
			this.mColumnDescription.WidthEx = 170;
			// 
			// mColumnLastRun
			// 
			this.mColumnLastRun.AllowDuplicateText = true;
			this.mColumnLastRun.AntiAliasedText = false;
			this.mColumnLastRun.CanDrag = true;
			this.mColumnLastRun.CanEdit = false;
			this.mColumnLastRun.CanResize = true;
			this.mColumnLastRun.CanSort = true;
			this.mColumnLastRun.ColumnImage = null;
			this.mColumnLastRun.ColumnImageCount = 1;
			this.mColumnLastRun.ColumnImageCountEx = 1;
			this.mColumnLastRun.ColumnImageEx = null;
			this.mColumnLastRun.ColumnStyle = EvteTo.CustomControls.ColumnStyle.DateTime;
			this.mColumnLastRun.Custom = false;
			this.mColumnLastRun.Disabled = false;
			this.mColumnLastRun.HeaderImage = null;
			this.mColumnLastRun.Hidden = false;
			this.mColumnLastRun.ImageOffset = 4;
			this.mColumnLastRun.IntegralHeight = false;
			this.mColumnLastRun.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mColumnLastRun.LinkColor = System.Drawing.Color.Blue;
			this.mColumnLastRun.LinkLabel = false;
			this.mColumnLastRun.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mColumnLastRun.Tag = null;
			this.mColumnLastRun.Text = resources.GetString("mColumnLastRun.Text");
			this.mColumnLastRun.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mColumnLastRun.TextAlign")));
			this.mColumnLastRun.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
			this.mColumnLastRun.TransparentColor = System.Drawing.Color.Empty;
			this.mColumnLastRun.ValidateValue = false;
			this.mColumnLastRun.Width = ((int)(resources.GetObject("mColumnLastRun.Width")));
			this.mColumnLastRun.WidthEx = 130;
			// 
			// mColumnNextRun
			// 
			this.mColumnNextRun.AllowDuplicateText = true;
			this.mColumnNextRun.AntiAliasedText = false;
			this.mColumnNextRun.CanDrag = true;
			this.mColumnNextRun.CanEdit = false;
			this.mColumnNextRun.CanResize = true;
			this.mColumnNextRun.CanSort = true;
			this.mColumnNextRun.ColumnImage = null;
			this.mColumnNextRun.ColumnImageCount = 1;
			this.mColumnNextRun.ColumnImageCountEx = 1;
			this.mColumnNextRun.ColumnImageEx = null;
			this.mColumnNextRun.ColumnStyle = EvteTo.CustomControls.ColumnStyle.DateTime;
			this.mColumnNextRun.Custom = false;
			this.mColumnNextRun.Disabled = false;
			this.mColumnNextRun.HeaderImage = null;
			this.mColumnNextRun.Hidden = false;
			this.mColumnNextRun.ImageOffset = 4;
			this.mColumnNextRun.IntegralHeight = false;
			this.mColumnNextRun.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mColumnNextRun.LinkColor = System.Drawing.Color.Blue;
			this.mColumnNextRun.LinkLabel = false;
			this.mColumnNextRun.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mColumnNextRun.Tag = null;
			this.mColumnNextRun.Text = resources.GetString("mColumnNextRun.Text");
			this.mColumnNextRun.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mColumnNextRun.TextAlign")));
			this.mColumnNextRun.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
			this.mColumnNextRun.TransparentColor = System.Drawing.Color.Empty;
			this.mColumnNextRun.ValidateValue = false;
			this.mColumnNextRun.Width = ((int)(resources.GetObject("mColumnNextRun.Width")));
			this.mColumnNextRun.WidthEx = 130;
			// 
			// mColumnName
			// 
			this.mColumnName.AllowDuplicateText = true;
			this.mColumnName.AntiAliasedText = false;
			this.mColumnName.CanDrag = true;
			this.mColumnName.CanEdit = false;
			this.mColumnName.CanResize = true;
			this.mColumnName.CanSort = true;
			this.mColumnName.ColumnImage = null;
			this.mColumnName.ColumnImageCount = 1;
			this.mColumnName.ColumnImageCountEx = 1;
			this.mColumnName.ColumnImageEx = null;
			this.mColumnName.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
			this.mColumnName.Custom = false;
			this.mColumnName.Disabled = false;
			this.mColumnName.HeaderImage = null;
			this.mColumnName.Hidden = false;
			this.mColumnName.ImageOffset = 4;
			this.mColumnName.IntegralHeight = false;
			this.mColumnName.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mColumnName.LinkColor = System.Drawing.Color.Blue;
			this.mColumnName.LinkLabel = false;
			this.mColumnName.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mColumnName.Tag = null;
			this.mColumnName.Text = resources.GetString("mColumnName.Text");
			this.mColumnName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mColumnName.TextAlign")));
			this.mColumnName.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
			this.mColumnName.TransparentColor = System.Drawing.Color.Empty;
			this.mColumnName.ValidateValue = false;
			this.mColumnName.Width = ((int)(resources.GetObject("mColumnName.Width")));
			this.mColumnName.WidthEx = 60;
			// 
			// TaskView
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.mTaskList);
			this.DockPadding.All = 4;
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TaskView";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ViewID = EvteTo.CustomControls.ViewID.Task;
			this.ViewType = EvteTo.CustomControls.ViewType.List;
			this.ResumeLayout(false);

		}
		#endregion

		private void mTaskList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The result may be null or empty, and either case takes the root-folder fallback
			// below.
			ArrayList items = mTaskList.GetSelectedItemTaskInfo();
			if (items != null && 0 < items.Count)
			{
                // Only the first item is checked: if it is not a ScheduledTaskInfo, the fallback
                // runs even when later items are.
                Vmomi.Scheduler.ScheduledTaskInfo ti = items[0] as Vmomi.Scheduler.ScheduledTaskInfo;
				if (null != ti)
				{
					// Only the first selected task's entity decides permissions, even when several
					// tasks are selected.
					TargetEntity = ti.Entity;
					return;
				}
			}
			// With no readable selection, permissions fall back to the root folder.
			TargetEntity = mVimContext.Service.ServiceInstanceContent.RootFolder;
		}


		public override bool CanEnableButton(string id)
		{
			// The button id is ignored, so every button follows the same any-selection rule.
			return (mTaskList.SelectedIndices.Count != 0);
		}

		/// <summary>
		/// Returns the selected task objects from the list, which may themselves be null or empty.
		/// </summary>
		public override ArrayList GetCurrSelectionObject(bool ignoreFocus)
		{
			// Returns null when the list lacks focus, unless the caller asks to ignore focus.
			if (ignoreFocus || mTaskList.Focused)
			{
				return mTaskList.GetSelectedItemTaskInfo();
			}
			return null;
		}

		/// <summary>
		/// Selecting the list after base activation gives it focus, so a later
		/// GetCurrSelectionObject(false) can return the selection.
		/// </summary>
		public override void ViewActivated()
		{
			base.ViewActivated ();
			mTaskList.Select();
		}

		/// <summary>
		/// The object is passed to the list as is; the list decides how to match it to a row.
		/// </summary>
		public override void SelectObject(object selectionObject)
		{
			mTaskList.SelectItem(selectionObject);
		}

		/// <summary>
		/// Passes the sizing hit-test straight to the list control.
		/// </summary>
		public override void SetHitTestSizing(EvteTo.CustomControls.Win32.HitTestSizing hitTest)
		{
			mTaskList.SetHitTestSizing(hitTest);
		}

		public override Control Selectable(bool ignoreCount)  
		{
			// An empty list is not selectable unless the caller ignores the count.
			if (ignoreCount || mTaskList.Items.Count > 0)
				return mTaskList;
			return null;
		}
		#endregion
	}
}
