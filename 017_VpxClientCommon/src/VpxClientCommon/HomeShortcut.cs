using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;

namespace VpxClientCommon
{
   /// <summary>
   /// One destination of the home page: an icon with its name, in a category of the page. What it
   /// leads to is in its customizations, which are also the data of its context: the action
   /// (the view type to show, or a click handler), the data the view gets, its names, icon, key
   /// and view id. Clicking it raises Click; the home page navigates.
   /// </summary>
   public class HomeShortcut : UserControl, ManagedVimComponent
   {
      public const string KEY_ACTION_TYPE = "ActionType";
      public const string KEY_DATA = "Data";
      public const string KEY_VISIBLE_NAME = "VisibleName";
      public const string KEY_NAVIGATE = "Navigate";
      public const string KEY_SHORTCUT = "Shortcut";
      public const string KEY_SHORTCUTICON = "ShortcutIcon";
      public const string KEY_VIEWID = "ViewID";

      /// <summary>
      /// What a shortcut does: show a view of RealType, and/or run ClickEvent, which tells whether
      /// it handled the click.
      /// </summary>
      public class ActionWrapper
      {
         public delegate bool ClickDelegate(VimComponent component);

         private readonly Type mRealType;
         private readonly ClickDelegate mClickEvent;

         public ActionWrapper(Type realType, ClickDelegate clickEvent)
         {
            mRealType = realType;
            mClickEvent = clickEvent;
         }

         public Type RealType
         {
            get { return mRealType; }
         }

         public ClickDelegate ClickEvent
         {
            get { return mClickEvent; }
         }
      }

      private const int ICON_SIZE = 32;

      private readonly DynamicPropertySetImpl mCustomizations = new DynamicPropertySetImpl();
      private readonly DynamicPropertySpec mExpectedCustomizations;
      private VimContext mVimContext;
      private VimComponent mOwner;
      private string mIdentifier;
      private string mCategoryName;
      private string mCategoryID;
      private string mCategoryAccelerator;
      private Image mCategoryImage;
      private Image mShortcutIcon;
      private string mShortcutName;

      public HomeShortcut()
      {
         SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                  ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
         BackColor = Color.Transparent;
         Cursor = Cursors.Hand;
         Size = new Size(96, 80);
      }

      public HomeShortcut(
         string categoryName,
         string categoryID,
         string categoryAccelerator,
         Keys shortCutKey,
         Image categoryImage,
         string shortcutName,
         string acceleratorString,
         Image shortcutIcon,
         Image shortcutIconSmaller,
         string identifier,
         ActionWrapper actionType,
         ViewID vID,
         DynamicPropertySpec expectedCustomizations,
         DynamicPropertySet data)
         : this()
      {
         mCategoryName = categoryName;
         mCategoryID = categoryID;
         mCategoryAccelerator = categoryAccelerator;
         mCategoryImage = categoryImage;
         mShortcutName = shortcutName;
         mShortcutIcon = shortcutIcon;
         mIdentifier = identifier;
         mExpectedCustomizations = expectedCustomizations;
         Name = identifier;

         mCustomizations.AddProperty(actionType ?? new ActionWrapper(null, null), KEY_ACTION_TYPE);
         mCustomizations.AddProperty(data as DynamicPropertySetImpl ?? new DynamicPropertySetImpl(), KEY_DATA);
         mCustomizations.AddProperty(shortcutName ?? string.Empty, KEY_VISIBLE_NAME);
         mCustomizations.AddProperty(acceleratorString ?? shortcutName ?? string.Empty, KEY_NAVIGATE);
         mCustomizations.AddProperty(shortCutKey, KEY_SHORTCUT);
         mCustomizations.AddProperty(vID, KEY_VIEWID);
         Bitmap smallIcon = (shortcutIconSmaller ?? shortcutIcon) as Bitmap;
         mCustomizations.AddProperty(smallIcon ?? new Bitmap(16, 16), KEY_SHORTCUTICON);

         VimContextImpl context = new VimContextImpl();
         context.Data = mCustomizations;
         mVimContext = context;
      }

      #region Properties

      /// <summary>
      /// The shortcut's settings, read by the home page and the navigation bar under the KEY_
      /// names; the same set is the data of its context.
      /// </summary>
      public DynamicPropertySet Customizations
      {
         get { return mCustomizations; }
      }

      /// <summary>
      /// The category's name as the page shows it.
      /// </summary>
      public string CategoryName
      {
         get { return mCategoryName; }
      }

      /// <summary>
      /// The key the page files the category under.
      /// </summary>
      public string CategoryID
      {
         get { return mCategoryID; }
      }

      public string CategoryAccelerator
      {
         get { return mCategoryAccelerator; }
      }

      public Image CategoryImage
      {
         get { return mCategoryImage; }
      }

      public string ShortcutName
      {
         get { return mShortcutName; }
      }

      #endregion

      #region Drawing

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         int left = (Width - ICON_SIZE) / 2;
         if (mShortcutIcon != null)
         {
            e.Graphics.DrawImage(mShortcutIcon, new Rectangle(left, 4, ICON_SIZE, ICON_SIZE));
         }
         Rectangle textBounds = new Rectangle(0, ICON_SIZE + 8, Width, Height - ICON_SIZE - 8);
         TextRenderer.DrawText(e.Graphics, mShortcutName, Font, textBounds, ForeColor,
            TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.WordBreak);
         if (Focused)
         {
            ControlPaint.DrawFocusRectangle(e.Graphics, ClientRectangle);
         }
      }

      protected override void OnKeyDown(KeyEventArgs e)
      {
         base.OnKeyDown(e);
         if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
         {
            OnClick(EventArgs.Empty);
         }
      }

      #endregion

      #region ManagedVimComponent

      public object Content
      {
         get { return this; }
         set { }
      }

      public virtual VimContext VimContext
      {
         get { return mVimContext; }
         set { mVimContext = value; }
      }

      public VimComponent Owner
      {
         get { return mOwner; }
         set { mOwner = value; }
      }

      public string Id
      {
         get { return mIdentifier; }
      }

      public DynamicPropertySpec VimContextSpec
      {
         get { return mExpectedCustomizations ?? new DynamicPropertySpecImpl(); }
      }

      public bool AdmitsSubComponents
      {
         get { return false; }
      }

      public List<VimComponent> SubComponents
      {
         get { return new List<VimComponent>(); }
      }

      public DynamicPropertySpec ExpectedChildCustomizations
      {
         get { return new DynamicPropertySpecImpl(); }
      }

      public void BeforeAdded(ManagedVimComponent parent)
      {
      }

      public void AddComponent(ManagedVimComponent child, DynamicPropertySet customizations)
      {
      }

      public bool RemoveComponent(ManagedVimComponent child)
      {
         return false;
      }

      #endregion
   }
}
