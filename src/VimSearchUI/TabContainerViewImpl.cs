using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VimSearchUI.Views;

namespace VimSearchUI
{
   /// <summary>
   /// The tabs of the search results: a tab strip, a tab per result list. The lists themselves
   /// are shown by the results view, which puts the active tab's list in place when the active
   /// tab changes.
   /// </summary>
   public class TabContainerViewImpl : UserControl, ITabContainerView
   {
      private readonly TabControl mTabControl = new TabControl();

      public event EventHandler<EventArgs> ActiveTabChanged;

      public TabContainerViewImpl()
      {
         mTabControl.Dock = DockStyle.Fill;
         mTabControl.SelectedIndexChanged += delegate { OnActiveTabChanged(); };
         Controls.Add(mTabControl);
      }

      public bool Flat
      {
         get { return mTabControl.Appearance == TabAppearance.FlatButtons; }
         set { mTabControl.Appearance = value ? TabAppearance.FlatButtons : TabAppearance.Normal; }
      }

      public ITabControl ActiveTab
      {
         get
         {
            TabPage page = mTabControl.SelectedTab;
            return page == null ? null : (ITabControl)page.Tag;
         }
      }

      public IEnumerable<ITabControl> Tabs
      {
         get
         {
            List<ITabControl> tabs = new List<ITabControl>();
            foreach (TabPage page in mTabControl.TabPages)
            {
               tabs.Add((ITabControl)page.Tag);
            }
            return tabs;
         }
      }

      public int TabsCount
      {
         get { return mTabControl.TabPages.Count; }
      }

      /// <summary>
      /// The first tab added becomes the active one.
      /// </summary>
      public ITabControl AddTab(string displayName, ResultList result)
      {
         TabPage page = new TabPage(displayName);
         Tab tab = new Tab(page, result);
         page.Tag = tab;
         mTabControl.TabPages.Add(page);
         if (mTabControl.TabPages.Count == 1)
         {
            mTabControl.SelectedTab = page;
            OnActiveTabChanged();
         }
         return tab;
      }

      /// <summary>
      /// The tab whose list shows the table of the target type name, or null.
      /// </summary>
      public ITabControl FindTab(string targetTypeName)
      {
         foreach (ITabControl tab in Tabs)
         {
            if (tab.Result != null && tab.Result.Table.TargetTypeName == targetTypeName)
            {
               return tab;
            }
         }
         return null;
      }

      public void ClearChildren()
      {
         mTabControl.TabPages.Clear();
      }

      private void OnActiveTabChanged()
      {
         if (ActiveTabChanged != null)
         {
            ActiveTabChanged(this, EventArgs.Empty);
         }
      }

      /// <summary>
      /// A tab: its page's text is its name.
      /// </summary>
      private class Tab : ITabControl
      {
         private readonly TabPage mPage;
         private readonly ResultList mResult;

         public Tab(TabPage page, ResultList result)
         {
            mPage = page;
            mResult = result;
         }

         public string DisplayName
         {
            get { return mPage.Text; }
            set { mPage.Text = value; }
         }

         public ResultList Result
         {
            get { return mResult; }
         }
      }
   }
}
