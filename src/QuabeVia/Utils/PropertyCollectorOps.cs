using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using PropertyCollector = Vmomi.Core.PropertyCollector;

namespace QuabeVia.Utils {
   /// <summary>
   /// Builds the specs the property collector takes from property paths and managed objects, and
   /// reads or applies the values it returns. A path names the type it is read from (the type of
   /// its meta type), which becomes the spec's type.
   /// </summary>
   public static class PropertyCollectorOps {
      /// <summary>
      /// One property spec per type the paths are read from, with that type's paths.
      /// </summary>
      public static PropertyCollector.PropertySpecArray ToPropSpecs(params PropertyPath[] paths) {
         return ToPropSpecs((IEnumerable<PropertyPath>)paths);
      }

      public static PropertyCollector.PropertySpecArray ToPropSpecs(this IEnumerable<PropertyPath> paths) {
         PropertyCollector.PropertySpecArray specs = new PropertyCollector.PropertySpecArray();
         Dictionary<Type, PropertyCollector.PropertySpec> byType = new Dictionary<Type, PropertyCollector.PropertySpec>();
         foreach (PropertyPath path in paths) {
            PropertyCollector.PropertySpec spec;
            if (!byType.TryGetValue(path.ProviderType, out spec)) {
               spec = PropertyCollector.PropertySpec.NewInstance();
               spec.Type = path.ProviderType;
               spec.PathSet = new PropertyPathArray();
               byType[path.ProviderType] = spec;
               specs.Append(spec);
            }
            spec.PathSet.Append(path);
         }
         return specs;
      }

      public static PropertyCollector.PropertySpec ToPropertySpec(PropertyPath path) {
         return ToPropSpecs(path)[0];
      }

      /// <summary>
      /// A traversal from the objects of the path's type along the path, which names a property
      /// holding managed objects; its name is the path's type and text, such as
      /// "Folder.childEntity", for other selection specs to refer to.
      /// </summary>
      public static PropertyCollector.TraversalSpec ToTraversalSpec(PropertyPath path) {
         PropertyCollector.TraversalSpec spec = PropertyCollector.TraversalSpec.NewInstance();
         spec.Name = path.ProviderType.Name + "." + path;
         spec.Type = path.ProviderType;
         spec.Path = path;
         spec.Skip = false;
         return spec;
      }

      public static PropertyCollector.SelectionSpecArray ToSelectSpecs(params PropertyPath[] paths) {
         PropertyCollector.SelectionSpecArray specs = new PropertyCollector.SelectionSpecArray();
         foreach (PropertyPath path in paths) {
            specs.Append(ToTraversalSpec(path));
         }
         return specs;
      }

      /// <summary>
      /// The object itself, and the objects the traversal paths lead to from it.
      /// </summary>
      public static PropertyCollector.ObjectSpec ToObjectSpec(ManagedObject obj, params PropertyPath[] traversals) {
         PropertyCollector.ObjectSpec spec = PropertyCollector.ObjectSpec.NewInstance();
         spec.Obj = obj;
         spec.Skip = false;
         spec.SelectSet = ToSelectSpecs(traversals);
         return spec;
      }

      /// <summary>
      /// A filter spec for the paths on each of the objects.
      /// </summary>
      public static PropertyCollector.FilterSpec ToFilterSpec(IEnumerable objects, params PropertyPath[] paths) {
         PropertyCollector.FilterSpec spec = PropertyCollector.FilterSpec.NewInstance();
         spec.ObjectSet = new PropertyCollector.ObjectSpecArray();
         foreach (ManagedObject obj in objects) {
            spec.ObjectSet.Append(ToObjectSpec(obj));
         }
         spec.PropSet = ToPropSpecs(paths);
         return spec;
      }

      public static PropertyCollector.FilterSpecArray ToFilterSpecArray(IEnumerable objects, params PropertyPath[] paths) {
         PropertyCollector.FilterSpecArray specs = new PropertyCollector.FilterSpecArray();
         specs.Append(ToFilterSpec(objects, paths));
         return specs;
      }

      /// <summary>
      /// One filter spec per service the objects live on, for each service's property collector.
      /// </summary>
      public static Dictionary<VmomiSupport.Service, PropertyCollector.FilterSpec> ToFilterSpecs(IEnumerable objects,
            PropertyPath[] paths) {
         Dictionary<VmomiSupport.Service, List<ManagedObject>> byService =
            new Dictionary<VmomiSupport.Service, List<ManagedObject>>();
         foreach (ManagedObject obj in objects) {
            List<ManagedObject> list;
            if (!byService.TryGetValue(obj.Service, out list)) {
               list = new List<ManagedObject>();
               byService[obj.Service] = list;
            }
            list.Add(obj);
         }
         Dictionary<VmomiSupport.Service, PropertyCollector.FilterSpec> specs =
            new Dictionary<VmomiSupport.Service, PropertyCollector.FilterSpec>();
         foreach (KeyValuePair<VmomiSupport.Service, List<ManagedObject>> e in byService) {
            specs[e.Key] = ToFilterSpec(e.Value, paths);
         }
         return specs;
      }

      /// <summary>
      /// Types the untyped arrays (ArrayOfManagedObjectReference) among a read object's property
      /// values as the object's property declares them, so that a datastore list is a DatastoreArray;
      /// a dotted path (config.uplinkPortgroup) is followed through the data objects' fields.
      /// </summary>
      public static void TypeArrays(object read) {
         PropertyCollector.ObjectContent content = read as PropertyCollector.ObjectContent;
         if (content != null && content.PropSet != null) {
            foreach (Vmomi.DynamicProperty p in content.PropSet) {
               p.Val = Typed(content.Obj, p.Name, p.Val);
            }
         }
         PropertyCollector.ObjectUpdate update = read as PropertyCollector.ObjectUpdate;
         if (update != null && update.ChangeSet != null) {
            foreach (PropertyCollector.Change c in update.ChangeSet) {
               c.Val = Typed(update.Obj, c.Name, c.Val);
            }
         }
      }

      private static object Typed(ManagedObject mo, string name, object val) {
         ArrayObject array = val as ArrayObject;
         string[] segments = name == null ? null : name.Split('.');
         MethodInfo accessor = mo == null || array == null || name == null ? null
            : VmomiSupport.Service.FindAccessor(mo.GetType(), segments[0]);
         Type type = accessor == null ? null : accessor.ReturnType;
         for (int i = 1; type != null && i < segments.Length; i++) {
            PropertyInfo field = FieldOf(type, segments[i]);
            type = field == null ? null : field.PropertyType;
         }
         if (type == null || type.IsInstanceOfType(val) || !typeof(ArrayObject).IsAssignableFrom(type)) {
            return val;
         }
         ArrayObject typed = (ArrayObject)Activator.CreateInstance(type);
         foreach (object element in array) {
            typed.Append(element);
         }
         return typed;
      }

      /// <summary>
      /// The contents of a retrieval as the updates that bring each object in: kind enter, each
      /// property as an assign.
      /// </summary>
      public static PropertyCollector.ObjectUpdateArray ToObjectUpdates(PropertyCollector.ObjectContentArray contents) {
         PropertyCollector.ObjectUpdateArray updates = new PropertyCollector.ObjectUpdateArray();
         if (contents == null) {
            return updates;
         }
         foreach (PropertyCollector.ObjectContent content in contents) {
            PropertyCollector.ObjectUpdate update = PropertyCollector.ObjectUpdate.NewInstance();
            update.Kind_ = PropertyCollector.ObjectUpdate.Kind.enter;
            update.Obj = content.Obj;
            update.ChangeSet = new PropertyCollector.ChangeArray();
            if (content.PropSet != null) {
               foreach (Vmomi.DynamicProperty p in content.PropSet) {
                  PropertyCollector.Change change = PropertyCollector.Change.NewInstance();
                  change.Name = p.Name;
                  change.Op_ = PropertyCollector.Change.Op.assign;
                  change.Val = p.Val;
                  update.ChangeSet.Append(change);
               }
            }
            updates.Append(update);
         }
         return updates;
      }

      /// <summary>
      /// Sets the property that the path names within target, such as "runtime.powerState" of a
      /// summary, to value; the objects on the way must be there.
      /// </summary>
      public static void ApplyChangeToDataObject(PropertyPath path, object value, DataObject target) {
         string[] segments = path.ToString().Split('.');
         object obj = target;
         for (int i = 0; i < segments.Length - 1; i++) {
            obj = FieldValue(obj, segments[i]);
            if (obj == null) {
               throw new ArgumentException("No value at " + segments[i] + " of " + path, "path");
            }
         }
         PropertyInfo field = FieldOf(obj.GetType(), segments[segments.Length - 1]);
         if (field == null) {
            throw new MissingMemberException(obj.GetType().FullName, segments[segments.Length - 1]);
         }
         field.SetValue(obj, value, null);
      }

      /// <summary>
      /// The value the dotted path leads to within obj, through the data objects' wire names;
      /// null when a step on the way is null.
      /// </summary>
      internal static object ValueAt(object obj, string path) {
         foreach (string segment in path.Split('.')) {
            if (obj == null) {
               return null;
            }
            obj = FieldValue(obj, segment);
         }
         return obj;
      }

      private static object FieldValue(object obj, string wireName) {
         PropertyInfo field = FieldOf(obj.GetType(), wireName);
         if (field == null) {
            throw new MissingMemberException(obj.GetType().FullName, wireName);
         }
         return field.GetValue(obj, null);
      }

      private static PropertyInfo FieldOf(Type type, string wireName) {
         foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
            foreach (FilteredAsAttribute a in p.GetCustomAttributes(typeof(FilteredAsAttribute), true)) {
               if (a.Name == wireName) {
                  return p;
               }
            }
         }
         return null;
      }
   }
}
