using QuabeVia;

namespace VmomiSupport.Providers {
   /// <summary>
   /// A filtered, ordered provider of views of the objects of type T.
   /// </summary>
   public interface ObjectViewSetProvider<T> : FilteredObjectSetProvider<ObjectView<T>>, OrderedObjectListProvider<ObjectView<T>> {
   }
}
