/*
 * Holds the object a plugin extension is working on in two forms. The raw client object is kept
 * for internal use. A plugin-facing form is built from it: a managed object reference, a list of
 * references, or XML for data objects. The Object setter performs the conversion. The explicit
 * PluginContext.Object property exposes only the converted form.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using EvteTo.VIClient.Plugins;
using QuabeVia;
using VpxClientCommon;

namespace VpxClient.PluginManager
{

   class PluginContextImpl : PluginContextInternal, EvteTo.VIClient.Plugins.PluginContext {
      private Object mObject; //internal object which can used to get all objects of this context
      private Object mObjectForPlugin; //same as mObject, but meant to be exposed to the plugin
      private ExtensionInternal mAssociatedExtension;

      /// <summary>
      /// Constructor for the Plugin Context, with the default context object
      /// </summary>
      internal PluginContextImpl(ExtensionInternal associatedExtension) {
         // No context object: both the raw and plugin forms start null.
         mAssociatedExtension = associatedExtension;
      }

      /// <summary>
      /// Constructor for Plugin Context, with context object
      /// </summary>
      internal PluginContextImpl(ExtensionInternal associatedExtension, Object obj) {
         mAssociatedExtension = associatedExtension;
         if (obj != null) {
            this.Object = obj;
         }
      }

      public ExtensionInternal AssociatedExtension {
         get { return mAssociatedExtension; }
         set { mAssociatedExtension = value; }
      }

      public Object Object {
         get { return mObject; }
         set {
            // A null value is ignored, so the previous object is kept rather than cleared.
            if (value == null) {
               return;
            }
            VpxDebug.Assert((value is QuabeVia.ManagedObject) || (value is IList) || (value is QuabeVia.DataObject),
                            "can only handle a ManagedObject or an IList or a Dataobject for now");

            if (value is QuabeVia.ManagedObject) {
               // Setting the same managed object again returns early and skips reconversion.
               if (mObject == value) {
                  return;
               }
               mObjectForPlugin = Utils.ToManagedObjectReference((QuabeVia.ManagedObject)value);
            }
            else if (value is IEnumerable) { //array
               IList safeArray = (IList)value;
               // For lists, the first element decides the conversion; an empty list or a null
               // first element leaves the plugin form as it was.
               if ((safeArray.Count > 0) && (safeArray[0] != null)) {
                  if (safeArray[0] is QuabeVia.ManagedObject) {
                     List<EvteTo.VIClient.Plugins.ManagedObjectReference> tmpArray =
                        new List<EvteTo.VIClient.Plugins.ManagedObjectReference>(safeArray.Count);
                     // Non-managed elements are dropped, so [vm, "x", host] yields two references.
                     foreach (Object obj in safeArray) {
                        if (obj is QuabeVia.ManagedObject) {
                           tmpArray.Add(Utils.ToManagedObjectReference((QuabeVia.ManagedObject)obj));
                        }
                     }
                     mObjectForPlugin = tmpArray;
                  }
                  else if (safeArray[0] is QuabeVia.DataObject) {
                     //populate array wrapper object with contents
                     QuabeVia.ArrayObject wrapperObj = QuabeVia.ArrayObject.CreateInstance(safeArray);

                     // Data object lists are wrapped in an ArrayObject so the whole list
                     // serializes as one XML document.
                     mObjectForPlugin = VpxClient.Common.Globals.Vmomi.Service.TypeDomainConverter.FromObjectToXml(wrapperObj);
                  }
               }
            }
            else if (value is QuabeVia.DataObject) {
               mObjectForPlugin = VpxClient.Common.Globals.Vmomi.Service.TypeDomainConverter.FromObjectToXml(value);
            }

            // The raw object is stored for every non-null value that gets past the early return.
            mObject = value;
         }

      }



      object EvteTo.VIClient.Plugins.PluginContext.Object {
         // Null until a convertible value has been set.
         get { return mObjectForPlugin; }
      }
   }

}
