/*
 * Property view for virtual machine folders. On the first VIM context it registers itself with the
 * component manager and adds its tab buttons; which tabs appear depends on whether the inventory
 * is a single host and on the alarms release feature.
 */
#region Using directives

using System.Text;

using VpxClient;
using VpxClient.Common;
using VpxClient.Common.Util;

using VpxClientCommon;

using EvteTo.CustomControls;
using VpxClient.Common.Localization;

using ExtPoints = EvteTo.VIClient.Plugins2.ExtensionPoints;
using VIMVM = Vmomi.Vm; 
#endregion


namespace VpxClient
{
    public class VmGroupPropView : VpxClientCommon.PropViewBase
    {
        #region Ctor

        public VmGroupPropView()
        {            
        }
        #endregion

        #region PropViewBase

        #region Abstract Members

        /// <summary>
        /// The extension-point id binds this view to the virtual machine folder inventory node.
        /// </summary>
        public override string Id
        {
            get
            {
                return ExtPoints.Views.Inventory.VirtualMachineFolder;
            }
        }

        /// <summary>
        /// Registration and tab creation happen before the base handling runs.
        /// </summary>
        public override void OnFirstVimContext()
        {
            Common.Util.Helper.AddPropViewToComponentManager(this);
            AddTabButtons();

            base.OnFirstVimContext();
        }

        /// <summary>
        /// A new spec is built on every read, and it requests only Folder properties.
        /// </summary>
        public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
        {
            get
            {
                EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl propertySpec =
                    new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
                propertySpec.AddPropertyId(typeof(Vmomi.Folder));
                return propertySpec;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Tab order: Getting Started and Virtual Machines, then Events on a single host, or else
        /// Tasks &amp; Events plus Alarms when that feature is on, then Permissions, and Maps only
        /// when not a single host.
        /// </summary>
        void AddTabButtons()
        {
            AddTabButton(Resource.GetString("VmGroupPropView.AddTab.GettingStarted"), ViewID.GettingStarted, typeof(VpxClient.GettingStarted.VMFolderHtmlView));
            AddTabButton(Resource.GetString("VmGroupPropView.AddTab.VirtualMachines"), ViewID.VirtualMachines, typeof(VMView));

            if (mVimContext.Service.Inventory.IsSingleHost)
            {
                AddTabButton(Resource.GetString("VmGroupPropView.AddTab.Events"), ViewID.Events, typeof(EventView));
            }
            else
            {
                AddTabButton(Resource.GetString("VmGroupPropView.AddTab.TasksNEvents"), ViewID.TasksEvents, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(TasksEventsView), TabId.ShowAll));
                if (VpxClient.Common.ReleaseFeatures.Alarms)
                {
                    AddTabButton(Resource.GetString("VmGroupPropView.AddTab.Alarms"), ViewID.Alarms, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(AlarmsView), TabId.ShowAll));
                }
            }

            AddTabButton(Resource.GetString("VmGroupPropView.AddTab.Permissions"), ViewID.Permissions, typeof(AclView));
            if (!mVimContext.Service.Inventory.IsSingleHost)
            {
                AddTabButton(Resource.GetString("VmGroupPropView.AddTab.Maps"), ViewID.Maps, typeof(VpxClient.Maps.GraphManagerView));
            }
        }
    }
}
