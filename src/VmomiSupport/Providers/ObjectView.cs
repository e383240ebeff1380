using Vmomi;

namespace VmomiSupport.Providers {
   /// <summary>
   /// An object with the values of the properties read for it. Two views are equal when they
   /// are of the same object.
   /// </summary>
   public class ObjectView<T> {
      private readonly T mEntity;
      private readonly DynamicPropertyArray mProperties;

      public ObjectView(T entity, DynamicPropertyArray properties) {
         mEntity = entity;
         mProperties = properties ?? new DynamicPropertyArray();
      }

      public T Entity {
         get { return mEntity; }
      }

      /// <summary>
      /// The properties read, each named by its path.
      /// </summary>
      public DynamicPropertyArray Properties {
         get { return mProperties; }
      }

      public override bool Equals(object obj) {
         ObjectView<T> other = obj as ObjectView<T>;
         return other != null && Equals(other.mEntity, mEntity);
      }

      public override int GetHashCode() {
         return mEntity == null ? 0 : mEntity.GetHashCode();
      }
   }
}
