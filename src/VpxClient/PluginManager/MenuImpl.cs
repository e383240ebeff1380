/*
 * Builds the plugin menu tree. Each MenuImpl keeps a type, a name, its sub-menus and, once the
 * host assigns a tool strip item, a PluginMenuItem wrapping that item. Sub-menus made through Add
 * inherit the parent's type and go into a MenuListImpl whose ordinary Add throws, so AddMenu is
 * the one way in. Activation either attaches a context built from the selected objects and
 * notifies asynchronously, or notifies first and then pushes the plugin item's Enabled and Visible
 * flags onto the real tool strip item.
 */
using System;
using System.Collections.Generic;
using EvteTo.VIClient.Plugins;

namespace VpxClient.PluginManager
{
    using System.Collections;
    using System.Windows.Forms;
    using Menu = EvteTo.VIClient.Plugins.Menu;

    #region MenuImpl

    class MenuImpl : ExtensionInternalImpl, Menu
    {

        #region Constructors
        public MenuImpl(string type, string name)
        {
            mType = type;
            mName = name;
            mMenuList = new MenuListImpl();
        }

        #endregion

        #region Fields

        string mType;
        string mName;
        PluginMenuItem mPluginMenuItem;
        MenuListImpl mMenuList;

        #endregion

        #region Properties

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

        public MenuItem MenuItem
        {
            get
            {
                return mPluginMenuItem;
            }
        }

        public IList<Menu> SubMenus
        {
            get
            {
                return mMenuList;
            }
            set
            {
                // The cast throws for any list that is not a MenuListImpl.
                mMenuList = (MenuListImpl)value;
            }
        }
        public ToolStripItem ToolStripMenuItem
        {
            get
            {
                if (null == mPluginMenuItem)
                {
                    return null;
                }

                return mPluginMenuItem.Proxy;
            }
            set
            {
                if (null == value)
                {
                    return;
                }

                // Items that are neither separators nor menu items keep this empty text.
                string menuText = "";
                if (value is ToolStripSeparator)
                {
                    menuText = "-";
                }
                else if (value is ToolStripMenuItem)
                {
                    menuText = ((ToolStripMenuItem)value).Text;
                }

                mPluginMenuItem = new PluginMenuItem(value, menuText);

                if (null != MenuItemCreated)
                {
                    // Fired only after the wrapper exists, so handlers can already read MenuItem
                    // and ToolStripMenuItem.
                    MenuItemCreated(this);
                }
            }
        }

        #endregion

        #region Methods
        public Menu Add(string name)
        {
           MenuImpl menuImpl = new MenuImpl(this.Type, name);
           this.mMenuList.AddMenu( menuImpl );
           return menuImpl;
        }

        public void ActivateMenu(ArrayList objects)
        {
          base.Context = new PluginContextImpl( this, objects);
          base.NotifyActivation( NotificationType.Async );
        }

        public void ActivateMenu()
        {
            NotifyActivation();
            // The flags are copied after notification, so whatever the plugin item holds at that
            // point shows on the tool strip item; this overload needs ToolStripMenuItem to have
            // been set first.
            mPluginMenuItem.Proxy.Enabled = mPluginMenuItem.Enabled;
            mPluginMenuItem.Proxy.Visible = mPluginMenuItem.Visible;

        }

        #endregion

        #region Events
        public event PluginEvent MenuItemCreated;
        #endregion
    }

    #endregion

    #region MenuListImpl

    class MenuListImpl : List<Menu> , IList<Menu>
    {
        /// <summary>
        /// Hiding List.Add while re-listing IList&lt;Menu&gt; on the class sends calls made through
        /// MenuListImpl or IList&lt;Menu&gt; to this throwing method.
        /// </summary>
        public new void Add(Menu val)
        {
            throw new Exception("This operation is not permitted");
        }

        public void AddMenu(Menu val)
        {
            base.Add(val);
        }
    }

    #endregion
}
