/*
 * Describes one plugin view: its type, name, tree style, image, hosted control, client view id and
 * a lazily created toolbar, plus sub-views that inherit the parent's type. VIAppImpl navigation
 * matches a top-level view's type against an entity's inventory type, then picks a sub-view by
 * name, uses its Id and passes AdditionalContext along. Changing Visible raises VisibilityChanged,
 * and LoadControl sends the base activation notice followed by a context-change notice.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common;
using EvteTo.VIClient.Plugins;

namespace VpxClient.PluginManager
{
    using System.Collections;
    using View = EvteTo.VIClient.Plugins.View;

    #region ViewImpl

    class ViewImpl : ExtensionInternalImpl, View
    {

        #region Constructors

        public ViewImpl( string type, string name )
        {
            mType = type;
            mName = name;

            mViewList = new ViewListImpl();
        }
        #endregion

        #region Variables

        string mType;
        string mName;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        string mTreeStyle = "";
        bool mVisible = true;
        UserControl mViewControl;
        /// <summary>
        /// -1 marks a view with no client view id, and navigation then falls back to default
        /// behaviour.
        /// </summary>
        int mId = -1;
        Image mBitmap;
        Toolbar mToolbar;
        ViewListImpl mViewList;
        VIAppImpl mVIApp;
        string mAdditionalContext;

        public delegate void ViewInternalEventHandler(ViewImpl view);
        /// <summary>
        /// Raised on every Visible assignment, even when the value is unchanged.
        /// </summary>
        public event ViewInternalEventHandler VisibilityChanged;
        #endregion

        #region Properties
        public Toolbar Toolbar
        {
            get
            {
                // Created on first read, so callers always get a toolbar back, including after a
                // setter call has left the field null.
                if (mToolbar == null)
                {
                    mToolbar = new ToolbarImpl();
                }
                return mToolbar;
            }
            set
            {
                // Only a ToolbarImpl is kept; any other Toolbar leaves the field null, and the
                // getter then creates a fresh empty one.
                mToolbar = value as ToolbarImpl;
            }
        }
        public string Type
        {
            get
            {
                return mType;
            }
        }
        public string Name
        {
            get
            {
                return mName;
            }
            set
            {
                mName = value;
            }
        }

        public string TreeStyle
        {
            get
            {
                return mTreeStyle;
            }
            set
            {
                mTreeStyle = value;
            }
        }
        
        public bool Visible
        {
            get
            {
                return mVisible;
            }
            set
            {
                mVisible = value;
                if (null != VisibilityChanged)
                {
                    VisibilityChanged(this);
                }
            }
        }
        
        public UserControl Control
        {
            get
            {
                return mViewControl;
            }
            set
            {
                mViewControl = value;
            }
        }

        public int Id
        {
            get
            {
                return mId;
            }
            set
            {
                mId = value;
            }
        }

        public Image Image
        {
            get
            {
                return mBitmap;
            }
            set
            {
                mBitmap = value;
            }
        }

        public IList<View> SubViews
        {
            get
            {
                return mViewList;
            }
            set
            {
                // Only a ViewListImpl is kept; any other list leaves the field null.
                mViewList = value as ViewListImpl;
            }
        }

        public VIAppImpl VIApp
        {
            get
            {
                return mVIApp;
            }
            set
            {
                mVIApp = value;
            }
        }

        /// <summary>
        /// The AdditionalContext property is used by plugins to send string data
        /// on IOW navigation.  This can be used to exchange the state of plugin
        /// data across IOW navigation.  The client does not interpret or change
        /// the value of this property.  The client simply passes it from the
        /// IOW navigation source plugin to the target plugin.
        /// </summary>
        public string AdditionalContext
        {
            get
            {
                return mAdditionalContext;
            }
            set
            {
                mAdditionalContext = value;
            }
        }
        #endregion

        #region Public Methods

        public void LoadControl()
        {
            NotifyActivation();
            
            //We must inform the context provider since the particular view is now required to be processed
            NotifyContextChange();
        }

        public void AddToolbar(Toolbar toolbar)
        {
            // Follows the same rule as the Toolbar setter: an argument that is not a ToolbarImpl
            // clears the field.
            mToolbar = toolbar as ToolbarImpl;
        }

        public View Add(string name)
        {
            // The sub-view copies this view's Type, so it sits under the same inventory type for
            // navigation, and its Id starts at -1.
            ViewImpl viewImpl = new ViewImpl(this.Type, name);
            mViewList.AddView( viewImpl );
            return viewImpl;
        }
        #endregion
    }
    

    #endregion

  #region ViewListImpl

    class ViewListImpl : List<View>, IList<View>
    {
      /// <summary>
      /// As with the menu and task lists, hiding Add while re-listing IList&lt;View&gt; makes calls
      /// through ViewListImpl or IList&lt;View&gt; throw, which leaves AddView as the way to
      /// append.
      /// </summary>
      public new void Add(View val)
      {
          throw new Exception("This operation is not permitted");
      }

      public void AddView(View val)
      {
          base.Add(val);
      }
    }

  #endregion
}
