/*
 * Defines DependencyInfo, a data object that describes one dependency, and DependencyInfoArray, a
 * typed list of them. Each property reads and writes its protected backing field with no checks
 * and carries a camel-case FilteredAs name. Only EntityKey lacks OptionalAttribute.
 * VServiceManager's CreateDependency and UpdateDependency take these objects, and
 * QueryDependencies returns them.
 */
using Vmomi;
using QuabeVia;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Security.Permissions;

namespace Vsm {
   [Serializable]
   [VmodlVersion("vsm.version.version1") ]
   public class DependencyInfo : DynamicData
   {
      /// <summary>
      /// Starts as an empty string, not null, which matches EntityKey being the one property not
      /// marked optional. Every other field starts null.
      /// </summary>
      protected string mEntityKey = "";
      protected string mId;
      protected string mVServiceType;
      protected string mName;
      protected string mDescription;
      /// <summary>
      /// Nullable, so an unset value (null) stays distinct from an explicit false.
      /// </summary>
      protected Nullable<Boolean> mRequired;
      protected ProviderInfo mBoundProvider;

      /// <summary>
      /// Hides the base NewInstance with a typed version. DataObject.New is given the type, and the
      /// result is cast back.
      /// </summary>
      public static new DependencyInfo NewInstance () {
         return (DependencyInfo)DataObject.New(typeof(DependencyInfo));
      }

      [FilteredAs("entityKey")]
      public string EntityKey {
         get {
            return mEntityKey;
         }
         set {
            mEntityKey = value;
         }
      }

      [OptionalAttribute()][FilteredAs("id")]
      public string Id {
         get {
            return mId;
         }
         set {
            mId = value;
         }
      }

      [OptionalAttribute()][FilteredAs("vServiceType")]
      public string VServiceType {
         get {
            return mVServiceType;
         }
         set {
            mVServiceType = value;
         }
      }

      [OptionalAttribute() ][FilteredAs("name")]
      public string Name {
         get {
            return mName;
         }
         set {
            mName = value;
         }
      }

      [FilteredAs("description")][OptionalAttribute() ]
      public string Description {
         get {
            return mDescription;
         }
         set {
            mDescription = value;
         }
      }

      [OptionalAttribute()][FilteredAs("required")]
      public Nullable<Boolean> Required {
         get {
            return mRequired;
         }
         set {
            mRequired = value;
         }
      }

      [OptionalAttribute() ][FilteredAs("boundProvider")]
      public ProviderInfo BoundProvider {
         get {
            return mBoundProvider;
         }
         set {
            mBoundProvider = value;
         }
      }
   } // DependencyInfo

   /// <summary>
   /// Every member forwards to ArrayObject. The indexer casts the stored element back, so an
   /// element of another type throws InvalidCastException there.
   /// </summary>
   [Serializable]
   public class DependencyInfoArray : ArrayObject {
      public DependencyInfoArray() {
      }
      public DependencyInfoArray(int capacity) : base(capacity) {
      }
      public DependencyInfoArray(DependencyInfo[] c) : base(c) {
      }

      /// <summary>
      /// Lets a plain DependencyInfo[] be passed or assigned wherever a DependencyInfoArray is
      /// expected.
      /// </summary>
      public static implicit operator DependencyInfoArray(DependencyInfo[] rhs) {
         return new DependencyInfoArray(rhs);
      }

      public new DependencyInfo this[int index] => ((DependencyInfo)base.GetElement(index));
      public void Append(DependencyInfo item) => base.Append(item);
      public void Insert(int index, DependencyInfo val) => base.Insert(index, val);
      public void Remove(DependencyInfo item) => base.Remove(item);
   }
} // Vsm
