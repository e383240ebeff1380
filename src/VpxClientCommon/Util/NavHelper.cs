using System;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;
using QuabeVia.Exceptions;
using QuabeVia.Utils;
using VmomiSupport;
using VpxClient.Common;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// Navigation from outside the inventory tree: to the target of a link of the form
   /// vpxclient://Type:id/..., to a plug-in's object, and the context a view gets for an object.
   /// </summary>
   public static class NavHelper
   {
      /// <summary>
      /// The host of a compute resource that is not a cluster (a host standing alone), since the
      /// inventory shows the host in its place; any other entity itself.
      /// </summary>
      public static Vmomi.ManagedEntity ContainedHostIfNonClusterCompRes(Vmomi.ManagedEntity entity)
      {
         Vmomi.ComputeResource cr = entity as Vmomi.ComputeResource;
         if (cr == null || cr is Vmomi.ClusterComputeResource)
         {
            return entity;
         }
         Vmomi.HostSystemArray hosts = cr.GetHost();
         return hosts != null && hosts.Count > 0 ? hosts[0] : entity;
      }

      /// <summary>
      /// A context for a view of the object: the object's service, the component manager of the
      /// context given, and as data the object and the selection (when there is one); null when
      /// obj is no managed object.
      /// </summary>
      public static VimContext ConstructNewVimContext(VimContext context, object obj, object selection)
      {
         ManagedObject mo = obj as ManagedObject;
         if (mo == null)
         {
            return null;
         }
         VimContextImpl result = new VimContextImpl();
         result.Service = mo.Service;
         if (context != null)
         {
            result.Manager = context.Manager;
         }
         DynamicPropertySetImpl data = new DynamicPropertySetImpl();
         data.AddProperty(mo);
         if (selection != null)
         {
            data.AddProperty(selection);
         }
         result.Data = data;
         return result;
      }

      /// <summary>
      /// Shows the inventory object a vpxclient:// link names ("Type:id" after the scheme), in
      /// the first of the client's servers that holds it; ServerNotFoundError when none does.
      /// </summary>
      public static void NavigateUsingVpxUrl(string url)
      {
         ClientHub.VpxClientUrl vpxUrl = new ClientHub.VpxClientUrl(url);
         if (string.IsNullOrEmpty(vpxUrl.Mor) || Globals.TheApp == null)
         {
            return;
         }
         foreach (Service service in VimServiceManager.AllServices)
         {
            Vmomi.ManagedEntity entity = service.ManagedObjects[vpxUrl.Mor] as Vmomi.ManagedEntity;
            if (entity != null && service.Inventory != null && service.Inventory.Topology.Exists(entity))
            {
               Globals.TheApp.NavigateTo(entity);
               return;
            }
         }
         throw new ServerNotFoundError(url);
      }
   }
}
