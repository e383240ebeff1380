/*
 * Identifies a section kind by its XML local name and namespace with value equality, so two
 * separately built instances for the same element compare equal through Equals and ==, and act as
 * the same dictionary key.
 */
namespace VpxClient.Ovf.OvfConsumer
{
   public class SectionType
   {
      private string mName;

      public string Name
      {
         get { return mName; }
      }

      private string mNamespace;

      public string Namespace
      {
         get { return mNamespace; }
      }

      public SectionType(string name, string nameSpace)
      {
         mName = name;
         mNamespace = nameSpace;
      }

      public override bool Equals(object obj)
      {
         if (obj == null)
         {
            return false;
         }

         var other = obj as SectionType;
         // The cast selects the overloaded ==, which returns true here only when the as-cast
         // produced null.
         if (other == (SectionType)null)
         {
            return false;
         }

         return mName == other.Name && mNamespace == other.Namespace;
      }

      public override int GetHashCode()
      {
         // Built from the same two fields that Equals compares, so equal types always hash
         // equally.
         return mName.GetHashCode() + mNamespace.GetHashCode();
      }

      public static bool operator ==(SectionType a, SectionType b)
      {
         if (ReferenceEquals(a, b))
         {
            return true;
         }

         // If one is null, but not both, return false.
         if ((object)a == null || (object)b == null)
         {
            return false;
         }

         return a.Name == b.Name && a.Namespace == b.Namespace;
      }

      public static bool operator !=(SectionType a, SectionType b)
      {
         return !(a == b);
      }

      public override string ToString()
      {
         // Doubled braces print literal braces, so name "Foo" in namespace "urn:x" gives
         // "{urn:x}Foo".
         return string.Format("{{{0}}}{1}", mNamespace, mName);
      }
   }
}
