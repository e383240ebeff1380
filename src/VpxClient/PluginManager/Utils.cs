/*
 * Static conversions between client managed objects and plugin references, between tree styles and
 * their names, and from a set of method names to reflection infos.
 */
using System;

using System.Collections.Generic;
using VpxClientCommon;

namespace VpxClient.PluginManager
{
   internal class Utils
   {
      #region helpers
      public static EvteTo.VIClient.Plugins.ManagedObjectReference ToManagedObjectReference(QuabeVia.ManagedObject mo) {         
         // Only the WSDL type name and id are copied, which is enough for ToManagedObject to find
         // the object again.
         return new ManagedObjectReferenceImpl{WsdlTypeName = mo.WsdlTypeName, Id = mo.Id};
      }

      public static QuabeVia.ManagedObject ToManagedObject(EvteTo.VIClient.Plugins.ManagedObjectReference mor, VmomiSupport.Service service) {
         // The lookup key is built from the reference's type and id, and the object is fetched
         // from the service's managed object table.
         string id = QuabeVia.ManagedObject.ToGuid(null, mor.WsdlTypeName, mor.Id);
         return service.ManagedObjects[id];
      }

      public static string ToString(TreeStyles treeStyle) {
         // Only the four plugin tree styles map to their names; any other gives an empty string.
         if (treeStyle == TreeStyles.Physical ||
             treeStyle == TreeStyles.Virtual ||
             treeStyle == TreeStyles.Datastores ||
             treeStyle == TreeStyles.Networks) {
             return treeStyle.ToString();
         }
         return "";
      }


      public static TreeStyles ToTreeStyle(string style) {

         /*type safe as well as fail safe*/
         TreeStyles retval = (TreeStyles) Enum.Parse(typeof(TreeStyles), style);
         if (retval == TreeStyles.Physical ||
             retval == TreeStyles.Virtual ||
             retval == TreeStyles.Datastores ||
             retval == TreeStyles.Networks) {
            return retval;
         }
         else {
            return default(TreeStyles);
         }

      }

      /// <summary>
      /// The list is sized to the set and follows its enumeration order.
      /// </summary>
      public static List<System.Reflection.MethodInfo> ToMethodInfoList(QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethods) {
         List<System.Reflection.MethodInfo> methodInfoList = new List<System.Reflection.MethodInfo>(disabledMethods.Count);
         foreach (QuabeVia.MethodName method in disabledMethods) {
            methodInfoList.Add(method.MethodInfo);
         }
         return methodInfoList;
      }
      #endregion helpers
   }
}
