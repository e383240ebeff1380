using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using EvteTo.CustomControls.Win32;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// The base of the client's views and toolbars. A view is identified by its ViewID and kind
   /// (ViewType); it holds a row of ButtonEx (Buttons) it arranges and whose clicks reach
   /// OnButtonClicked; a nested toolbar passes its clicks up with ButtonClicked. The view
   /// protocol (Init, Selectable, DoRemove, DoRename, SelectObject, nested views, traversal) is
   /// overridden by the views that have it.
   /// </summary>
   public class ViewEx : UserControl, VimView
   {
      public const long STYLE_VIEW_FRAME = 0x1;

      internal const int WM_NCHITTEST = 0x0084;
      internal const int HTCLIENT = 1;
      private const int SIZING_BORDER = 4;

      private readonly ButtonExCollection mButtons;
      private readonly ToolTip mToolTip = new ToolTip();
      private ButtonTextOptions mButtonTextOptions = ButtonTextOptions.None;
      private HitTestSizing mHitTestSizing = HitTestSizing.None;

      public event ViewShownEventHandler ViewShown;
      public event ViewHiddenEventHandler ViewHidden;
      public event ViewChangedEventHandler ViewChanged;
      public event ContentChangedEventHandler ContentChanged;
      public event ButtonTextOptionsChanged TextOptionsChanged;

      public ViewEx()
      {
         mButtons = new ButtonExCollection(this);
         ViewID = ViewID.None;
         ViewType = ViewType.Normal;
         ButtonsStartPosition = new Point(4, 2);
         GapBetweenButtons = 2;
         BorderColor = SystemColors.ControlDark;
         SlidingBtnText = string.Empty;
         ToolbarProp = string.Empty;
      }

      #region Identity and designer properties

      public ViewID ViewID { get; set; }
      /// <summary>
      /// A property view fills the view it is placed in (which pads it below its own toolbar).
      /// </summary>
      public ViewType ViewType
      {
         get { return mViewType; }
         set
         {
            mViewType = value;
            if (value == ViewType.PropView)
            {
               Dock = DockStyle.Fill;
            }
         }
      }
      private ViewType mViewType;
      public long StyleEx { get; set; }

      /// <summary>
      /// Whether this is the shown view among its siblings.
      /// </summary>
      public bool Active { get; set; }
      public bool AutoArrangeButtons { get; set; }

      /// <summary>
      /// Whether the view's settings are saved with the layout.
      /// </summary>
      public bool Serializable { get; set; } = true;
      public Color BorderColor { get; set; }
      public bool BottomSeparator { get; set; }
      public bool TopSeparator { get; set; }
      public bool LeftSeparator { get; set; }
      public bool RightSeparator { get; set; }
      public bool HasBorder { get; set; }
      public Point ButtonsStartPosition { get; set; }
      public int GapBetweenButtons { get; set; }
      public bool CanHideToolbar { get; set; }
      public bool CanShowButtonsTextOptions { get; set; }
      public int ControlIndex { get; set; }
      public int DockPaddingExtend { get; set; }
      public bool InsertControl { get; set; }
      public string SlidingBtnText { get; set; }
      public bool TabStyleButtons { get; set; }

      /// <summary>
      /// The saved toolbar settings (SaveToolbarProp), as "text options".
      /// </summary>
      public string ToolbarProp { get; set; }

      /// <summary>
      /// How the buttons show their text; setting it applies it to them and raises
      /// TextOptionsChanged.
      /// </summary>
      public ButtonTextOptions ButtonTextOptions
      {
         get { return mButtonTextOptions; }
         set
         {
            if (mButtonTextOptions == value)
            {
               return;
            }
            mButtonTextOptions = value;
            SetButtonsTextOptions();
            if (TextOptionsChanged != null)
            {
               TextOptionsChanged();
            }
         }
      }

      #endregion

      #region Buttons

      public ButtonExCollection Buttons
      {
         get { return mButtons; }
      }

      internal void AttachButton(ButtonEx button)
      {
         button.Click += OnButtonClick;
         SetButtonsTooltip(button);
      }

      internal void DetachButton(ButtonEx button)
      {
         button.Click -= OnButtonClick;
      }

      private void OnButtonClick(object sender, EventArgs e)
      {
         OnButtonClicked((ButtonEx)sender);
      }

      /// <summary>
      /// A button of this view was clicked.
      /// </summary>
      public virtual void OnButtonClicked(ButtonEx button)
      {
      }

      /// <summary>
      /// A nested toolbar passes the click of one of its buttons to this view.
      /// </summary>
      public virtual void ButtonClicked(ButtonEx button)
      {
         OnButtonClicked(button);
      }

      /// <summary>
      /// Enables or disables the button whose ID is id.
      /// </summary>
      public virtual void EnableButton(string id, bool enable)
      {
         foreach (ButtonEx button in mButtons)
         {
            if (button.ID == id)
            {
               if (enable && button.State == ButtonState.Disabled)
               {
                  button.State = ButtonState.Normal;
               }
               else if (!enable)
               {
                  button.State = ButtonState.Disabled;
               }
            }
         }
      }

      /// <summary>
      /// Gives every button its tool tip.
      /// </summary>
      public void SetButtonsTooltip()
      {
         foreach (ButtonEx button in mButtons)
         {
            SetButtonsTooltip(button);
         }
      }

      public void SetButtonsTooltip(ButtonEx button)
      {
         SetButtonsTooltip(button, button.Tooltip);
      }

      public void SetButtonsTooltip(ButtonEx button, string text)
      {
         mToolTip.SetToolTip(button, text ?? string.Empty);
      }

      /// <summary>
      /// Applies ButtonTextOptions to every button.
      /// </summary>
      /// <summary>
      /// Gives every button the text options options (as another toolbar has them).
      /// </summary>
      public void SetButtonsTextOptions(ButtonTextOptions options)
      {
         mButtonTextOptions = options;
         SetButtonsTextOptions();
      }

      public void SetButtonsTextOptions()
      {
         foreach (ButtonEx button in mButtons)
         {
            button.ButtonTextOptions = mButtonTextOptions;
         }
         if (AutoArrangeButtons)
         {
            DoAutoArrangeButtons();
         }
      }

      /// <summary>
      /// Places the visible buttons in a row from ButtonsStartPosition, GapBetweenButtons apart.
      /// </summary>
      public void DoAutoArrangeButtons()
      {
         int x = ButtonsStartPosition.X;
         foreach (ButtonEx button in mButtons)
         {
            if (!button.Visible && button.Parent != null && button.Parent.Visible)
            {
               continue;
            }
            button.Location = new Point(x, ButtonsStartPosition.Y);
            // An auto-sized button takes its text's width at the next layout.
            x += (button.AutoSize ? button.PreferredSize.Width : button.Width) + GapBetweenButtons;
         }
      }

      /// <summary>
      /// Moves every button by dx, dy (after ButtonsStartPosition moved by as much).
      /// </summary>
      public void DoAutoArrangeButtons(int dx, int dy)
      {
         foreach (ButtonEx button in mButtons)
         {
            button.Location = new Point(button.Location.X + dx, button.Location.Y + dy);
         }
      }

      /// <summary>
      /// Makes the view as high as its tallest button with its margins, and at least minHeight.
      /// </summary>
      public void RecalcSize(int minHeight)
      {
         int height = minHeight;
         foreach (ButtonEx button in mButtons)
         {
            height = Math.Max(height, button.Height + ButtonsStartPosition.Y * 2);
         }
         Height = height;
      }

      protected override void OnResize(EventArgs e)
      {
         base.OnResize(e);
         if (AutoArrangeButtons)
         {
            DoAutoArrangeButtons();
         }
      }

      #endregion

      #region Toolbar

      public virtual void SaveToolbarProp()
      {
      }

      public virtual void GetToolbarProp()
      {
      }

      /// <summary>
      /// Saves the toolbar settings (ButtonTextOptions) as value name of registry key
      /// keyPath\subKey of the current user; nothing where the registry cannot be written.
      /// </summary>
      public void SaveToolbarProp(string keyPath, string subKey, string name)
      {
         ToolbarProp = mButtonTextOptions.ToString();
         try
         {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyPath + "\\" + subKey))
            {
               if (key != null)
               {
                  key.SetValue(name, ToolbarProp);
               }
            }
         }
         catch (Exception e)
         {
            if (!(e is System.Security.SecurityException || e is UnauthorizedAccessException || e is System.IO.IOException))
            {
               throw;
            }
         }
      }

      /// <summary>
      /// Reads back what SaveToolbarProp saved and applies it.
      /// </summary>
      public void GetToolbarProp(string keyPath, string subKey, string name)
      {
         string value = null;
         try
         {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyPath + "\\" + subKey))
            {
               if (key != null)
               {
                  value = key.GetValue(name) as string;
               }
            }
         }
         catch (Exception e)
         {
            if (!(e is System.Security.SecurityException || e is UnauthorizedAccessException || e is System.IO.IOException))
            {
               throw;
            }
         }
         if (string.IsNullOrEmpty(value))
         {
            return;
         }
         ToolbarProp = value;
         try
         {
            ButtonTextOptions = (ButtonTextOptions)Enum.Parse(typeof(ButtonTextOptions), value, true);
         }
         catch (ArgumentException)
         {
            // Saved by another version; the current options stay.
         }
      }

      /// <summary>
      /// The toolbars this view holds (child views of a toolbar kind).
      /// </summary>
      private System.Collections.Generic.IEnumerable<ViewEx> Toolbars()
      {
         foreach (Control control in Controls)
         {
            ViewEx view = control as ViewEx;
            if (view != null && view.Buttons.Count > 0)
            {
               yield return view;
            }
         }
      }

      /// <summary>
      /// Shows the toolbars of the view.
      /// </summary>
      public virtual void ShowToolbar()
      {
         foreach (ViewEx toolbar in Toolbars())
         {
            toolbar.Visible = true;
         }
      }

      /// <summary>
      /// True when a toolbar of the view is shown.
      /// </summary>
      public virtual bool ToolbarVisible()
      {
         foreach (ViewEx toolbar in Toolbars())
         {
            if (toolbar.Visible)
            {
               return true;
            }
         }
         return false;
      }

      #endregion

      #region View protocol

      /// <summary>
      /// Places the view in parent with the extended style styleEx.
      /// </summary>
      public virtual void Init(Form main, Control parent, long styleEx)
      {
         StyleEx = styleEx;
         if (parent != null && Parent != parent)
         {
            parent.Controls.Add(this);
         }
      }

      protected override Control.ControlCollection CreateControlsInstance()
      {
         return new ViewControlCollection(this);
      }

      /// <summary>
      /// A child added again goes to the back of the z-order (and so is docked first), as Windows
      /// Forms does on Windows; Mono leaves it where it was.
      /// </summary>
      private class ViewControlCollection : Control.ControlCollection
      {
         public ViewControlCollection(Control owner) : base(owner)
         {
         }

         public override void Add(Control value)
         {
            if (value != null && value.Parent == Owner)
            {
               value.SendToBack();
               return;
            }
            base.Add(value);
         }
      }

      /// <summary>
      /// Runs once the view and its children are created.
      /// </summary>
      public virtual void PostInit()
      {
      }

      /// <summary>
      /// The control of the view the user selects objects in, or null.
      /// </summary>
      public virtual Control Selectable(bool ignoreCount)
      {
         return null;
      }

      public virtual bool DoRemove()
      {
         return false;
      }

      public virtual bool DoRename()
      {
         return false;
      }

      public virtual void SelectObject(object selectionObject)
      {
      }

      public virtual bool DoProcessKeyDown(ref Message m)
      {
         return false;
      }

      /// <summary>
      /// Shows the nested view whose ViewID is viewID and returns it (null when there is none).
      /// </summary>
      public virtual VimView SetActiveVimView(ViewID viewID)
      {
         return SetActiveView(viewID);
      }

      public virtual ViewEx SetActiveView(ViewID viewID)
      {
         ViewEx found = null;
         foreach (Control control in Controls)
         {
            ViewEx view = control as ViewEx;
            if (view != null && view.Buttons.Count == 0 && view.ViewID == viewID)
            {
               found = view;
               break;
            }
         }
         if (found == null)
         {
            return null;
         }
         foreach (Control control in Controls)
         {
            ViewEx view = control as ViewEx;
            if (view != null && view.Buttons.Count == 0 && view != found && view.Active)
            {
               view.Active = false;
               view.Visible = false;
               view.DoViewHidden();
            }
         }
         found.Active = true;
         found.Visible = true;
         found.BringToFront();
         found.DoViewShown();
         foreach (ButtonEx button in mButtons)
         {
            if (button.ViewIDs.Count > 0)
            {
               button.State = button.ViewIDs[0].ViewID == viewID ? ButtonState.Down : ButtonState.Normal;
            }
         }
         if (ViewChanged != null)
         {
            ViewChanged(found);
         }
         return found;
      }

      /// <summary>
      /// The nested view shown now, or null.
      /// </summary>
      public virtual VimView GetActiveVimView()
      {
         foreach (Control control in Controls)
         {
            ViewEx view = control as ViewEx;
            if (view != null && view.Buttons.Count == 0 && view.Active)
            {
               return view;
            }
         }
         return null;
      }

      /// <summary>
      /// The steps of an automatic walk through this view; a view without nested views has none.
      /// </summary>
      public virtual IEnumerator GetTraverser(TraverseSpec spec)
      {
         return new object[0].GetEnumerator();
      }

      /// <summary>
      /// The view was shown: raises ViewShown and calls OnViewShown.
      /// </summary>
      public void DoViewShown()
      {
         OnViewShown();
         if (ViewShown != null)
         {
            ViewShown(this);
         }
      }

      /// <summary>
      /// The view was hidden: raises ViewHidden and calls OnViewHidden.
      /// </summary>
      public void DoViewHidden()
      {
         OnViewHidden();
         if (ViewHidden != null)
         {
            ViewHidden(this);
         }
      }

      public virtual void OnViewShown()
      {
      }

      public virtual void OnViewHidden()
      {
      }

      /// <summary>
      /// The content of the view changed (for example its selection); raises ContentChanged.
      /// </summary>
      public void DoContentChanged(object sender, object reason)
      {
         if (ContentChanged != null)
         {
            ContentChanged(sender, reason);
         }
      }

      #endregion

      #region Sizing by a border

      /// <summary>
      /// Which border of the view the mouse sizes its window by; None for none.
      /// </summary>
      public virtual void SetHitTestSizing(HitTestSizing hitTest)
      {
         mHitTestSizing = hitTest;
      }

      protected override void WndProc(ref Message m)
      {
         base.WndProc(ref m);
         if (m.Msg == WM_NCHITTEST && mHitTestSizing != HitTestSizing.None && m.Result.ToInt32() == HTCLIENT)
         {
            Point point = PointToClient(Cursor.Position);
            if (OnSizingBorder(point, mHitTestSizing, ClientSize))
            {
               m.Result = new IntPtr((int)mHitTestSizing);
            }
         }
      }

      internal static bool OnSizingBorder(Point point, HitTestSizing border, Size size)
      {
         bool left = point.X < SIZING_BORDER;
         bool right = point.X >= size.Width - SIZING_BORDER;
         bool top = point.Y < SIZING_BORDER;
         bool bottom = point.Y >= size.Height - SIZING_BORDER;
         switch (border)
         {
            case HitTestSizing.Left: return left;
            case HitTestSizing.Right: return right;
            case HitTestSizing.Top: return top;
            case HitTestSizing.Bottom: return bottom;
            case HitTestSizing.TopLeft: return top && left;
            case HitTestSizing.TopRight: return top && right;
            case HitTestSizing.BottomLeft: return bottom && left;
            case HitTestSizing.BottomRight: return bottom && right;
         }
         return false;
      }

      #endregion

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         using (Pen pen = new Pen(BorderColor))
         {
            if (HasBorder)
            {
               e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
            if (TopSeparator)
            {
               e.Graphics.DrawLine(pen, 0, 0, Width, 0);
            }
            if (BottomSeparator)
            {
               e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
            }
            if (LeftSeparator)
            {
               e.Graphics.DrawLine(pen, 0, 0, 0, Height);
            }
            if (RightSeparator)
            {
               e.Graphics.DrawLine(pen, Width - 1, 0, Width - 1, Height);
            }
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            mToolTip.Dispose();
         }
         base.Dispose(disposing);
      }
   }
}
