/*
 * Holds a view's toolbar: the view it belongs to and its button collection, which is created empty
 * so buttons can be added at once.
 */
using EvteTo.VIClient.Plugins;

namespace VpxClient.PluginManager
{
    #region ToolbarImpl

    class ToolbarImpl : ExtensionInternalImpl, Toolbar
    {

        #region Fields

        ToolbarButtonArray mToolbarButtons;
        View mView;
        #endregion

        #region Properties

        public ToolbarButtonArray Buttons
        {
            get
            {
                return mToolbarButtons;
            }
            set
            {
                // Only a ToolbarButtonArrayImpl is kept; any other implementation leaves the field
                // null.
                mToolbarButtons = value as ToolbarButtonArrayImpl;
            }
        }

        public View View
        {
            get
            {
                return mView;
            }
            set
            {
                mView = value;
            }
        }
        #endregion
          
        #region Constructors
        public ToolbarImpl()
        {
            // Turns on the base class flag that ties activation notices to context changes for
            // this toolbar.
            NotifyActivationOnContextChange = true;
            mToolbarButtons = new ToolbarButtonArrayImpl();
        }
        #endregion
    }

    #endregion
}
