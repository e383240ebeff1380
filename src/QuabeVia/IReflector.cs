using System;
using System.Collections.Generic;

namespace QuabeVia {
   /// <summary>
   /// Receives the registrations of a reflector map: how to create each type and each array type,
   /// and how to read and write each field of a type by its wire name.
   /// </summary>
   public interface IReflector {
      void AddConstructor(Type type, ReflectorConstructor constructor);
      void AddArrayConstructor(Type arrayType, ReflectorArrayConstructor constructor);
      /// <summary>
      /// The fields the type declares itself, in wire order; the fields of its base types are
      /// registered with those types.
      /// </summary>
      void AddFields(Type type, List<ReflectorFieldInfo> fields);
   }
}
