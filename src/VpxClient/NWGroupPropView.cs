/*
 * Sets up the property view for a network folder. On the first vim context it registers itself
 * with the component manager and adds three tabs (getting started, networks, permissions) before
 * the base handler runs. Its context spec requests Folder properties, and its Id ties it to the
 * network folder inventory extension point.
 */
using Hashtable = System.Collections.Hashtable;
using System.Web;
using System.Text;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClientCommon;
using VpxClient.Common.Localization;

using ID = EvteTo.CustomControls.ViewID;
using EvteTo.Vim.Ui.Framework;

using VpxClient.Ovf;
using EvteTo.VIClient.Plugins2;

namespace VpxClient
{
    /// <summary>
    /// Group property view for network folder
    /// </summary>
    public class NWGroupPropView : PropViewBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public NWGroupPropView()
        {
        }

        /// <summary>
        /// Called when the first vim context is set
        /// </summary>
        public override void OnFirstVimContext()
        {
            // Registration and the tab setup both happen before the base handler is called.
            Common.Util.Helper.AddPropViewToComponentManager(this);
            AddTabButtons();
            base.OnFirstVimContext();
        }

        /// <summary>
        /// Gets view ID
        /// </summary>
        public override string Id
        {
            get
            {
                return ExtensionPoints.Views.Inventory.NetworkFolder;
            }
        }


        /// <summary>
        /// Gets vim context spec
        /// </summary>
        public override DynamicPropertySpec VimContextSpec
        {
            get
            {
                DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
                // The spec lists one property id, built from the Folder type.
                spec.AddPropertyId(typeof(Vmomi.Folder));
                return spec;
            }
        }

        /// <summary>
        /// Add tab buttons
        /// </summary>
        void AddTabButtons()
        {
            // Each call pairs a localized label key, a view ID and the view type to show; this
            // first tab uses an HTML view.
            AddTabButton(Resource.GetString("GroupPropView.AddTab.GettingStarted"), ID.HTML_GettingStartedNetworkFolder,
                typeof(VpxClient.GettingStarted.NetworkFolderHtmlView));
            AddTabButton(Resource.GetString("GroupPropView.AddTab.Networks"), ID.NetworksView, typeof(NetworkView));

            AddTabButton(Resource.GetString("GroupPropView.AddTab.Permissions"), ID.Acl, typeof(AclView));            
        }
    }
}
