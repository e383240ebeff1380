/*
 * Describes one token in a constraint's specification format: its name, value type, position, role
 * and labeled values. LabeledValues never returns null because it falls back to a shared empty
 * list, and ToString shows the name together with the type's short name when both are set.
 */
using System;
using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search {
   internal class ConstraintTokenDescriptorImpl : ConstraintTokenDescriptorInternal {
      private string _name;
      private Type _type;
      private int _position;
      private ConstraintTokenRole _role;
      /// <summary>
      /// One empty list shared by all instances, returned when no labeled values were set.
      /// </summary>
      private static readonly ReadOnlyList<TokenValueDescriptor> _sEmptyTokenValueDescriptorList =
         new ImmutableList<TokenValueDescriptor>(new List<TokenValueDescriptor>(0));
      private ReadOnlyList<TokenValueDescriptor> _labeledValues;

      string ConstraintTokenDescriptor.Name => Name;
      Type ConstraintTokenDescriptor.Type => Type;
      int ConstraintTokenDescriptor.Position => Position;

      public string Name {
         get { return _name; }
         set { _name = value; }
      }

      public Type Type {
         get { return _type; }
         set { _type = value; }
      }

      public int Position {
         get { return _position; }
         set { _position = value; }
      }

      public ConstraintTokenRole Role {
         get { return _role; }
         set { _role = value; }
      }

      [Optional]
      public PropertyDescriptorInternal Property {
         get { throw new Exception("The method or operation is not implemented."); }
         set { throw new Exception("The method or operation is not implemented."); }
      }

      public ReadOnlyList<TokenValueDescriptor> LabeledValues {
         get { return _labeledValues ?? _sEmptyTokenValueDescriptorList; }
         set { _labeledValues = value; }
      }

      /// <summary>
      /// For example, name "count" with type Int32 gives "count : Int32"; with only a name set, it
      /// returns just the name, and with no name it falls back to the default type name.
      /// </summary>
      override public string ToString() {
         if (_name != null) {
            if (_type != null) {
               return String.Format("{0} : {1}", _name, _type.Name);
            }
            return _name;
         }
         return base.ToString();
      }
   }
}
