using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;

namespace VpxClientCommon
{
   /// <summary>
   /// A shortcut of the home page: an entry of a category (its name, accelerator, key and image)
   /// that leads to a view. What the shortcut is travels in its customizations, which become the
   /// data of its context: its name (KEY_VISIBLE_NAME), the text of its menu command
   /// (KEY_NAVIGATE), its key (KEY_SHORTCUT), its icons (KEY_SHORTCUTICON, KEY_SHORTCUTICON_SMALL),
   /// what a click does (KEY_ACTION_TYPE: the view's type, or a handler), the view's id
   /// (KEY_VIEWID), the category's (KEY_CATEGORY_NAME, KEY_CATEGORY_ID, KEY_CATEGORY_ACCELERATOR,
   /// KEY_CATEGORY_IMAGE) and the caller's own data (KEY_DATA).
   /// </summary>
   public class HomeShortcut : Component, ManagedVimComponent
   {
      public const string KEY_CATEGORY_NAME = "categoryName";
      public const string KEY_CATEGORY_ID = "categoryID";
      public const string KEY_CATEGORY_ACCELERATOR = "categoryAccelerator";
      public const string KEY_CATEGORY_IMAGE = "categoryImage";
      public const string KEY_SHORTCUT = "shortcut";
      public const string KEY_VISIBLE_NAME = "visibleName";
      public const string KEY_NAVIGATE = "navigate";
      public const string KEY_SHORTCUTICON = "shortcutIcon";
      public const string KEY_SHORTCUTICON_SMALL = "shortcutIconSmall";
      public const string KEY_ACTION_TYPE = "actionType";
      public const string KEY_VIEWID = "viewID";
      public const string KEY_DATA = "data";

      /// <summary>
      /// What a click on a shortcut does: show a view of RealType, and (or) call ClickEvent, which
      /// tells whether it handled the click.
      /// </summary>
      public class ActionWrapper
      {
         public delegate bool ClickHandler(VimComponent sender);

         private readonly Type mRealType;
         private readonly ClickHandler mClickEvent;

         public ActionWrapper(Type realType, ClickHandler clickEvent)
         {
            mRealType = realType;
            mClickEvent = clickEvent;
         }

         public Type RealType
         {
            get { return mRealType; }
         }

         public ClickHandler ClickEvent
         {
            get { return mClickEvent; }
         }
      }

      private readonly DynamicPropertySetImpl mCustomizations = new DynamicPropertySetImpl();
      private readonly DynamicPropertySpec mExpectedCustomizations;
      private readonly List<VimComponent> mSubComponents = new List<VimComponent>();
      private readonly string mId;
      private readonly string mShortcutName;
      private VimContext mVimContext;
      private VimComponent mOwner;
      private object mContent;

      public HomeShortcut()
      {
         mId = GetType().FullName;
      }

      public HomeShortcut(string categoryName, string categoryID, string categoryAccelerator, Keys shortCutKey,
                          Image categoryImage, string shortcutName, string acceleratorString, Image shortcutIcon,
                          Image shortcutIconSmaller, string identifier, ActionWrapper actionType, ViewID vID,
                          DynamicPropertySpec expectedCustomizations, DynamicPropertySet data)
      {
         mId = identifier;
         mShortcutName = shortcutName;
         mExpectedCustomizations = expectedCustomizations;
         Add(categoryName, KEY_CATEGORY_NAME);
         Add(categoryID, KEY_CATEGORY_ID);
         Add(categoryAccelerator, KEY_CATEGORY_ACCELERATOR);
         Add(categoryImage, KEY_CATEGORY_IMAGE);
         mCustomizations.AddProperty(shortCutKey, KEY_SHORTCUT);
         Add(shortcutName, KEY_VISIBLE_NAME);
         Add(acceleratorString, KEY_NAVIGATE);
         Add(shortcutIcon as Bitmap ?? (shortcutIcon != null ? new Bitmap(shortcutIcon) : null), KEY_SHORTCUTICON);
         Add(shortcutIconSmaller as Bitmap ?? (shortcutIconSmaller != null ? new Bitmap(shortcutIconSmaller) : null),
             KEY_SHORTCUTICON_SMALL);
         Add(actionType, KEY_ACTION_TYPE);
         mCustomizations.AddProperty(vID, KEY_VIEWID);
         DynamicPropertySetImpl dataImpl = data as DynamicPropertySetImpl;
         if (dataImpl == null)
         {
            dataImpl = new DynamicPropertySetImpl();
            if (data != null)
            {
               foreach (KeyValuePair<string, object> entry in data)
               {
                  dataImpl.AddProperty(entry.Value, entry.Key);
               }
            }
         }
         mCustomizations.AddProperty(dataImpl, KEY_DATA);
         VimContextImpl context = new VimContextImpl();
         context.Data = mCustomizations;
         mVimContext = context;
      }

      private void Add(object value, string key)
      {
         if (value != null)
         {
            mCustomizations.AddProperty(value, key);
         }
      }

      /// <summary>
      /// What the shortcut is (the data of its context).
      /// </summary>
      public DynamicPropertySet Customizations
      {
         get { return mCustomizations; }
      }

      /// <summary>
      /// The name the shortcut shows; null for a shortcut made without one.
      /// </summary>
      public string ShortcutName
      {
         get { return mShortcutName; }
      }

      public virtual string Id
      {
         get { return mId; }
      }

      public object Content
      {
         get { return mContent; }
         set { mContent = value; }
      }

      /// <summary>
      /// The shortcut's context; a context without data gets the shortcut's customizations.
      /// </summary>
      public virtual VimContext VimContext
      {
         get { return mVimContext; }
         set
         {
            if (value != null && value.Data == null)
            {
               value.Data = mCustomizations;
            }
            mVimContext = value;
         }
      }

      public virtual DynamicPropertySpec VimContextSpec
      {
         get { return mExpectedCustomizations; }
      }

      public VimComponent Owner
      {
         get { return mOwner; }
         set { mOwner = value; }
      }

      public bool AdmitsSubComponents
      {
         get { return false; }
      }

      public List<VimComponent> SubComponents
      {
         get { return mSubComponents; }
      }

      public DynamicPropertySpec ExpectedChildCustomizations
      {
         get { return null; }
      }

      public void AddComponent(ManagedVimComponent child, DynamicPropertySet customizations)
      {
      }

      public bool RemoveComponent(ManagedVimComponent child)
      {
         return false;
      }

      public void BeforeAdded(ManagedVimComponent parent)
      {
         mOwner = parent;
      }
   }
}
