/*
 * A plain enum, not flags, so exactly one value is chosen; Unspecified, 0, is the value of an
 * unset field.
 */
namespace VpxClientCommon {
   public enum TreeStyles {
      Unspecified    =  0,
      Physical       =  1,
      Virtual        =  2,
      Datastores     =  3,
      Networks       =  4,
      Categorized    =  5,
      Custom         =  6,
      Inventory      =  7,
      MULTIPLE_BRANCHES = 8,
      SelectionOnly  =  9,
   }
}
