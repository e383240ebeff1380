using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;
using VpxClientCommon.Util;

namespace VpxClientCommon
{
   /// <summary>
   /// The view of one inventory object: a header with the object's name over a row of tabs, each
   /// tab showing a view of the object. A tab is added with AddTabButton (its view is made by
   /// AddView when the tab is first shown) or AddTab (a view made already); it is known by its
   /// text, which RemoveTab and PutTabBack hide and show again. A tab the user closed (DisableTab)
   /// stays hidden in later sessions until PutBackAllDisabledTabs. A PropViewBase also serves as
   /// a tab of another one (hasHeaderLabel false), showing tabs of its own.
   /// </summary>
   public class PropViewBase : ViewData, VimPropViewBase
   {
      private const string DISABLED_TABS_KEY = "DisabledTabs";
      private const int HEADER_HEIGHT = 22;

      public delegate void ShowViewHandler(ViewEx parent, int viewId);

      /// <summary>
      /// A tab's view is shown.
      /// </summary>
      public event ShowViewHandler OnShowView;

      /// <summary>
      /// The header wants its text (raised when the view's object changes).
      /// </summary>
      public event SimpleDelegate NeedHeaderText;

      private readonly Dictionary<ViewID, ViewConstructorProp> mTabConstructors = new Dictionary<ViewID, ViewConstructorProp>();
      private readonly List<ButtonEx> mRemovedTabs = new List<ButtonEx>();
      private Label mHeaderLabel;
      private string mHeaderText = string.Empty;
      private bool mHasHeaderLabel;
      private bool mHasAlarmCounter;
      private bool mAutoUpdateHeaderText = true;
      private bool mPropViewInitialized;
      private readonly List<ViewEx> mTabViews = new List<ViewEx>();

      public PropViewBase()
         : this(true, true, false)
      {
      }

      public PropViewBase(bool hasHeaderLabel, bool tabStyleButtons, bool hasAlarmCounter)
      {
         mHasHeaderLabel = hasHeaderLabel;
         mHasAlarmCounter = hasAlarmCounter;
         TabStyleButtons = tabStyleButtons;
         AutoArrangeButtons = true;
      }

      #region Header

      public string HeaderText
      {
         get { return mHeaderText; }
         set
         {
            mHeaderText = value ?? string.Empty;
            if (mHeaderLabel != null)
            {
               mHeaderLabel.Text = mHeaderText;
            }
         }
      }

      public bool HasHeaderLabel
      {
         get { return mHasHeaderLabel; }
         set { mHasHeaderLabel = value; }
      }

      public bool HasAlarmCounter
      {
         get { return mHasAlarmCounter; }
         set { mHasAlarmCounter = value; }
      }

      /// <summary>
      /// The header shows the name of the view's object, set each time the object changes.
      /// </summary>
      public bool AutoUpdateHeaderText
      {
         get { return mAutoUpdateHeaderText; }
         set { mAutoUpdateHeaderText = value; }
      }

      public virtual void OnNavViewTreeStyleChanged()
      {
         OnSetHeaderLabelToGivenTreeStyle();
      }

      /// <summary>
      /// The header is written again for the tree's style (by whoever answers NeedHeaderText).
      /// </summary>
      public void OnSetHeaderLabelToGivenTreeStyle()
      {
         UpdateHeaderText();
      }

      private void UpdateHeaderText()
      {
         if (mAutoUpdateHeaderText && mManagedObject != null && mManagedObject.Service != null
             && mManagedObject.Service.Inventory != null)
         {
            string name = mManagedObject.Service.Inventory.Topology.NameOf(mManagedObject);
            if (!string.IsNullOrEmpty(name))
            {
               HeaderText = name;
            }
         }
         if (NeedHeaderText != null)
         {
            NeedHeaderText();
         }
      }

      #endregion

      #region Init

      public override void Init(Form main, Control parent, long styleEx)
      {
         base.Init(main, parent, styleEx);
         if (!mPropViewInitialized)
         {
            mPropViewInitialized = true;
            InitPropView();
            // The views of the tabs given with AddTab are initialized with the view.
            foreach (ViewEx view in mTabViews)
            {
               view.Init(main, this, 0);
            }
         }
      }

      /// <summary>
      /// Lays the view out: the header on top when it has one, the tabs below it.
      /// </summary>
      protected virtual void InitPropView()
      {
         if (mHasHeaderLabel && mHeaderLabel == null)
         {
            mHeaderLabel = new Label();
            mHeaderLabel.Name = "mHeaderLabel";
            // Placed, not docked: the dock padding keeps docked controls below the tabs.
            mHeaderLabel.SetBounds(0, 0, Width, HEADER_HEIGHT);
            mHeaderLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
            mHeaderLabel.Font = new Font(Font, FontStyle.Bold);
            mHeaderLabel.AutoEllipsis = true;
            mHeaderLabel.Text = mHeaderText;
            Controls.Add(mHeaderLabel);
            ButtonsStartPosition = new Point(ButtonsStartPosition.X, HEADER_HEIGHT + ButtonsStartPosition.Y);
         }
         ArrangeTabs();
      }

      private void ArrangeTabs()
      {
         DoAutoArrangeButtons();
         SetDockPadding();
      }

      #endregion

      #region Tabs

      /// <summary>
      /// The tabs are added on the first context; the first of them is the one shown until
      /// another is chosen (its view is the active view that callers then read).
      /// </summary>
      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         if (GetActiveVimView() == null && Buttons.Count > 0 && Buttons[0].ViewIDs.Count > 0)
         {
            SetActiveView(Buttons[0].ViewIDs[0].ViewID);
         }
      }

      public void AddTabButton(string text, ViewID viewId, Type viewType)
      {
         AddTabButton(text, viewId, new ViewConstructorProp(viewType));
      }

      /// <summary>
      /// A tab whose view vcp makes when the tab is first shown.
      /// </summary>
      public void AddTabButton(string text, ViewID viewId, ViewConstructorProp vcp)
      {
         mTabConstructors[viewId] = vcp;
         AddTabButton(text, viewId);
      }

      /// <summary>
      /// A tab showing view.
      /// </summary>
      public void AddTab(string text, ViewEx view, ViewID viewId)
      {
         view.ViewID = viewId;
         PlaceView(view);
         mTabViews.Add(view);
         if (mPropViewInitialized)
         {
            view.Init(null, this, 0);
         }
         AddTabButton(text, viewId);
      }

      private void AddTabButton(string text, ViewID viewId)
      {
         ButtonEx button = new ButtonEx();
         button.Name = "tab" + text;
         button.ID = text;
         button.Text = text;
         button.TabStyleButton = TabStyleButtons;
         button.AutoSize = true;
         button.ViewIDs.Add(new ViewIDObject(viewId));
         button.State = EvteTo.CustomControls.ButtonState.Normal;
         Buttons.Add(button);
         Controls.Add(button);
         if (TabDisabledInRegistry(text))
         {
            button.Visible = false;
            mRemovedTabs.Add(button);
         }
         ArrangeTabs();
      }

      private void PlaceView(ViewEx view)
      {
         view.Dock = DockStyle.Fill;
         view.Visible = false;
         view.Active = false;
         if (view.Parent != this)
         {
            Controls.Add(view);
            view.BringToFront();
         }
      }

      /// <summary>
      /// Makes the view of the tab viewId as vcp says, places it in the view and gives it the
      /// view's context before its Init (which may read it).
      /// </summary>
      public virtual ViewEx AddView(ViewID viewId, ViewConstructorProp vcp)
      {
         ViewEx view = vcp.CreateView();
         view.ViewID = viewId;
         PlaceView(view);
         ManagedVimComponent component = view as ManagedVimComponent;
         if (component != null && mVimContext != null)
         {
            component.VimContext = mVimContext;
         }
         view.Init(null, this, 0);
         view.PostInit();
         if (vcp.InitialViewID != ViewID.None)
         {
            view.SetActiveView(vcp.InitialViewID);
         }
         return view;
      }

      protected override bool CanCreateView(ViewID viewId)
      {
         return mTabConstructors.ContainsKey(viewId);
      }

      protected override ViewEx CreateView(ViewID viewId)
      {
         ViewConstructorProp vcp;
         if (!mTabConstructors.TryGetValue(viewId, out vcp))
         {
            return null;
         }
         return AddView(viewId, vcp);
      }

      protected override void OnViewSwitched(ViewEx view)
      {
         if (OnShowView != null)
         {
            OnShowView(view, (int)view.ViewID);
         }
      }

      private ButtonEx FindTab(string text)
      {
         foreach (ButtonEx button in Buttons)
         {
            if (button.ID == text)
            {
               return button;
            }
         }
         return null;
      }

      /// <summary>
      /// Hides the tab; when it is the one shown, the first tab left is shown.
      /// </summary>
      public void RemoveTab(string text)
      {
         RemoveTab(FindTab(text));
      }

      public void RemoveTab(ViewID viewID)
      {
         RemoveTab(GetButton(viewID));
      }

      private void RemoveTab(ButtonEx button)
      {
         if (button == null || mRemovedTabs.Contains(button))
         {
            return;
         }
         mRemovedTabs.Add(button);
         button.Visible = false;
         ArrangeTabs();
         ViewEx active = GetActiveView();
         if (active != null && button.ViewIDs.Count > 0 && active.ViewID == button.ViewIDs[0].ViewID)
         {
            ViewID first = GetViewID(0, 0);
            if (first != ViewID.Idle)
            {
               SetActiveView(first);
            }
         }
      }

      /// <summary>
      /// Shows the tab again, unless the user closed it.
      /// </summary>
      public void PutTabBack(string text)
      {
         ButtonEx button = FindTab(text);
         if (button == null || !mRemovedTabs.Contains(button) || TabDisabledInRegistry(text))
         {
            return;
         }
         mRemovedTabs.Remove(button);
         button.Visible = true;
         ArrangeTabs();
      }

      /// <summary>
      /// Whether the user closed the tab (kept among the settings of the user interface).
      /// </summary>
      public bool TabDisabledInRegistry(string text)
      {
         string value = null;
         RegKey.GetProp(RegKey.ClientKeys.PREFERENCES_UI, DISABLED_TABS_KEY, text, ref value);
         return value == "yes";
      }

      /// <summary>
      /// The user closed the tab of view: it is hidden, now and in later sessions.
      /// </summary>
      public void DisableTab(Control view)
      {
         ViewEx viewEx = view as ViewEx;
         ButtonEx button = viewEx != null ? GetButton(viewEx.ViewID) : null;
         if (button == null)
         {
            return;
         }
         RegKey.SaveProp(RegKey.ClientKeys.PREFERENCES_UI, DISABLED_TABS_KEY, button.ID, "yes");
         RemoveTab(button);
      }

      /// <summary>
      /// Shows again the tabs the user closed.
      /// </summary>
      public void PutBackAllDisabledTabs()
      {
         foreach (ButtonEx button in mRemovedTabs.ToArray())
         {
            if (TabDisabledInRegistry(button.ID))
            {
               RegKey.SaveProp(RegKey.ClientKeys.PREFERENCES_UI, DISABLED_TABS_KEY, button.ID, "no");
               PutTabBack(button.ID);
            }
         }
      }

      /// <summary>
      /// The buttons show which tab is shown.
      /// </summary>
      public void ResetButtons()
      {
         ViewEx active = GetActiveView();
         foreach (ButtonEx button in Buttons)
         {
            if (button.ViewIDs.Count > 0 && button.State != EvteTo.CustomControls.ButtonState.Disabled)
            {
               button.State = active != null && button.ViewIDs[0].ViewID == active.ViewID ? EvteTo.CustomControls.ButtonState.Down : EvteTo.CustomControls.ButtonState.Normal;
            }
         }
      }

      /// <summary>
      /// The view of the tab-th tab shown; for a tab showing tabs of its own, subTab chooses among
      /// them. Idle when there is no such tab.
      /// </summary>
      public ViewID GetViewID(int tab, int subTab)
      {
         int index = 0;
         foreach (ButtonEx button in Buttons)
         {
            if (button.ViewIDs.Count == 0 || mRemovedTabs.Contains(button))
            {
               continue;
            }
            if (index++ == tab)
            {
               ViewID viewId = button.ViewIDs[0].ViewID;
               PropViewBase nested = GetView(viewId) as PropViewBase;
               if (subTab > 0 && nested != null)
               {
                  ViewID nestedId = nested.GetViewID(subTab - 1, 0);
                  if (nestedId != ViewID.Idle)
                  {
                     return nestedId;
                  }
               }
               return viewId;
            }
         }
         return ViewID.Idle;
      }

      /// <summary>
      /// Moves the tabs to where the row of buttons starts.
      /// </summary>
      public void SetScrollTabBtnPos(EventArgs e)
      {
         ArrangeTabs();
      }

      #endregion

      #region Object

      protected override void SetObject(ManagedObject obj)
      {
         base.SetObject(obj);
         // The header follows the object's name (a rename) while the header updates itself.
         if (mNameNode != null)
         {
            mNameNode.DataChangeListeners -= OnObjectNodeChanged;
         }
         mNameNode = obj == null || obj.Service == null || obj.Service.Inventory == null ? null : obj.Service.Inventory.GetNode(obj);
         if (mNameNode != null)
         {
            mNameNode.DataChangeListeners += OnObjectNodeChanged;
         }
         if (obj != null)
         {
            UpdateHeaderText();
         }
      }

      private VmomiSupport.InventoryTreeNode mNameNode;

      private void OnObjectNodeChanged(VmomiSupport.InventoryTreeNode node)
      {
         if (IsDisposed)
         {
            return;
         }
         if (!InvokeRequired)
         {
            UpdateHeaderText();
         }
         else if (IsHandleCreated)
         {
            BeginInvoke(new MethodInvoker(UpdateHeaderText));
         }
      }

      #endregion

      #region Showing

      public void ShowView(bool show)
      {
         Visible = show;
      }


      public override ArrayList GetCurrSelectionObject(bool ignoreFocus)
      {
         return GetCurrSelectionObjectEx(ignoreFocus);
      }

      public override bool CanRemove()
      {
         ViewData active = GetActiveView() as ViewData;
         return active != null && active.CanRemove();
      }

      public override bool DoRemove()
      {
         ViewEx active = GetActiveView();
         return active != null && active.DoRemove();
      }

      public override bool DoRename()
      {
         return DoRenameEx();
      }

      public override Control Selectable(bool ignoreCount)
      {
         ViewEx active = GetActiveView();
         return active != null ? active.Selectable(ignoreCount) : null;
      }

      #endregion
   }
}
