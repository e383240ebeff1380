/*
 * A tabbed view with a bold "View" label, a Tasks tab, an Events tab and a "Scheduled Tasks" link
 * that switches the main window to that view. Init runs once, on the first data context, and
 * places the link at the right edge. It also hooks both tabs' filter controls, which clear the
 * bottom separator when hidden. Clicking a tab or showing filtering updates the separator for the
 * selected tab.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.Remoting;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon;

namespace VpxClient
{
    public class TasksEventsView : PropViewBase
	{
		private StatusTaskView m_statusTaskView;
		private EventView m_eventView;
        private LinkLabel m_linkScheduledTasks;

        public TasksEventsView( bool hasHeaderLabel, bool tabStyleButtons, bool hasAlarmCounter ) :
            base( hasHeaderLabel, tabStyleButtons, hasAlarmCounter )
        {
            AddTabs();
        }

        public TasksEventsView()
            : base(false, false, false)
        {
            BackColor = Color.White;
            
            AddTabs();
        }

        private void AddTabs()
        {
            CanShowButtonsTextOptions = false;

            m_statusTaskView = new StatusTaskView();
            m_eventView = new EventView();

            //suspend layout on itself, tabs and buttons
            SuspendLayout();
            // The label sits at the old button start. The tab buttons then begin 10 pixels past
            // its right edge, so with X 5 and width 40 they start at 55.
            LabelEx viewLabel = Helper.AddLabel(this, ButtonsStartPosition.X, ButtonsStartPosition.Y, Resource.GetString("vpxClient.TasksEventsView.View"), FontStyle.Bold, true);
            this.ButtonsStartPosition = new System.Drawing.Point(viewLabel.Location.X + viewLabel.Size.Width + 10, ButtonsStartPosition.Y);
            this.AddTab(Resource.GetString("TasksEventsView.AddTab.Tasks"), m_statusTaskView, ViewID.Tasks);
            this.AddTab(Resource.GetString("TasksEventsView.AddTab.Events"), m_eventView, ViewID.Event);


            // The link's starting position is temporary, because Init later right-aligns it.
            m_linkScheduledTasks = Helper.CreateLinkLabel(this, ButtonsStartPosition.X, ButtonsStartPosition.Y,
                new LinkLabelLinkClickedEventHandler(OnScheduledTasksLinkClicked));
            m_linkScheduledTasks.Text = Resource.GetString("Home.HomeView.ScheduledTasks");
            Helper.CalcSize(m_linkScheduledTasks, false, true);
            m_linkScheduledTasks.Links.Add(0, m_linkScheduledTasks.Text.Length);
            m_linkScheduledTasks.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            
            

            ResumeLayout(false);
        }

        /// <summary>
        /// If the main view does not exist yet, the click does nothing.
        /// </summary>
        private static void OnScheduledTasksLinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Globals.TheApp.MainView != null)
            {
                Globals.TheApp.MainView.SetActiveView(ViewID.ScheduledTasks);
            }
        }

        /// <summary>
        /// The first data context is the trigger that builds the view, using the current parent.
        /// </summary>
        public override void OnFirstVimContext()
        {
            // First time Data is provided
            Init(null, Parent, 0);

            base.OnFirstVimContext();
        }
        
        /// <summary>
        /// A new spec is built on each read, asking for ManagedEntity properties.
        /// </summary>
        public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
        {
            get
            {
                DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
                spec.AddPropertyId(typeof(Vmomi.ManagedEntity));
               return spec;
            }
        }		



		public override void Init( Form main, Control parent, long styleEx )
		{
			// Returns early once the view is initialized, so the filter handlers below are never
			// attached twice.
			if (Initialized)
				return;

			base.Init(main, parent, styleEx);

            // With a width of 600 and a link 90 wide, Left is 510. The top-right anchor then keeps
            // the link there when the view is resized.
            m_linkScheduledTasks.Left = this.Width - m_linkScheduledTasks.Width;

            BottomSeparator = true;

            // Both tabs share one handler, so hiding either filter removes the separator and
            // repaints.
            m_statusTaskView.FilterControl.HideControl += new FilterControlHide(OnHideFilterControl);
            m_eventView.FilterControl.HideControl += new FilterControlHide(OnHideFilterControl);

        }

        public override void PostInit()
        {

            PostInitEx();
        }

        private void OnHideFilterControl()
        {
            BottomSeparator = false;
            Invalidate();
        }

        public override void OnButtonClicked(ButtonEx b)
        {
            base.OnButtonClicked(b);

            // The first view ID on the clicked button selects the tab. Any other button leaves the
            // separator unchanged.
            if (b.ViewIDs[0].ViewID == ViewID.Tasks)
            {            
                ShowFilteringSeparator(m_statusTaskView);
            }
            else if (b.ViewIDs[0].ViewID == ViewID.Event)
            {
                ShowFilteringSeparator(m_eventView);
            }
            
        }

        public override void ShowFiltering()
        {
            base.ShowFiltering();

            ViewData data = (ViewData)GetActiveView();
            ShowFilteringSeparator(data);
        }


	}
}
