// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   public enum NumericComparator {
      lessThan,
      lessThanEqual,
      equal,
      notEqual,
      greaterThanEqual,
      greaterThan,
   }
}
