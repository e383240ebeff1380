/*
 * Declares named subclasses of Map for common key and value pairs. Each has only a default
 * constructor and a capacity constructor, and keeps all of Map's behavior, including returning
 * default (null here) for a missing key.
 */
using System;

namespace QuabeVia.Utils
{
   public class Type2Type : Map<Type, Type> 
   {
      public Type2Type() { }
      public Type2Type(int capacity) : base(capacity) { } 
   }

   public class String2String : Map<string, string>
   {
      public String2String() { }
      public String2String(int capacity) : base(capacity) { }
   }
   
   public class Object2String : Map<object, string>
   {
      public Object2String() { }
      public Object2String(int capacity) : base(capacity) { }
   }

   public class String2Object : Map<string, object>
   {
      public String2Object() { }
      public String2Object(int capacity) : base(capacity) { }
   }

   public class Type2String : Map<Type, string>
   {
      public Type2String() { }
      public Type2String(int capacity) : base(capacity) { }
   }

   public class String2Type : Map<string, Type>
   {
      public String2Type() { }
      public String2Type(int capacity) : base(capacity) { }
   }

   /// <summary>
   /// The arrays are stored by reference, so changes to an array after it is stored are visible
   /// through the map.
   /// </summary>
   public class String2StringArray : Map<string, string[]>
   {
      public String2StringArray() { }
      public String2StringArray(int capacity) : base(capacity) { }
   }
}
