/*
 * Defines ProviderInfo, a data object that describes one provider, and ProviderInfoArray, a typed
 * list of them. It reverses DependencyInfo's pattern: here EntityKey alone carries
 * OptionalAttribute. Id, VServiceType, Name, Description and PrivilegeId start as empty strings
 * instead of null. Singleton and AutomaticBinding are plain bools, so they always hold a value.
 * VServiceManager.RegisterProvider takes one of these objects, and DependencyInfo.BoundProvider
 * and QueryProvidersResult.ProviderInfo each hold one.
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
   public class ProviderInfo : DynamicData
   {
      protected string mId = "";
      protected string mVServiceType = "";
      protected string mName = "";
      protected string mDescription = "";
      /// <summary>
      /// The only field left null by default, matching EntityKey being the only optional property.
      /// </summary>
      protected string mEntityKey;
      /// <summary>
      /// Not nullable, unlike DependencyInfo.Required. There is no unset state, only false until it
      /// is set.
      /// </summary>
      protected bool mSingleton;
      protected bool mAutomaticBinding;
      protected string mPrivilegeId = "";

      /// <summary>
      /// Typed factory: DataObject.New is given typeof(ProviderInfo), and the result is cast back.
      /// </summary>
      public static new ProviderInfo NewInstance () {
         return (ProviderInfo)DataObject.New(typeof(ProviderInfo));
      }

      [OptionalAttribute()][FilteredAs("entityKey")]
      public string EntityKey {
         get {
            return mEntityKey;
         }
         set {
            mEntityKey = value;
         }
      }

      [FilteredAs("id")]
      public string Id {
         get {
            return mId;
         }
         set {
            mId = value;
         }
      }

      [FilteredAs("vServiceType")]
      public string VServiceType {
         get {
            return mVServiceType;
         }
         set {
            mVServiceType = value;
         }
      }

      [FilteredAs("name")]
      public string Name {
         get {
            return mName;
         }
         set {
            mName = value;
         }
      }

      [FilteredAs("description")]
      public string Description {
         get {
            return mDescription;
         }
         set {
            mDescription = value;
         }
      }

      [FilteredAs("singleton")]
      public Boolean Singleton {
         get {
            return mSingleton;
         }
         set {
            mSingleton = value;
         }
      }

      [FilteredAs("automaticBinding")]
      public Boolean AutomaticBinding {
         get {
            return mAutomaticBinding;
         }
         set {
            mAutomaticBinding = value;
         }
      }

      [FilteredAs("privilegeId")]
      public string PrivilegeId {
         get {
            return mPrivilegeId;
         }
         set {
            mPrivilegeId = value;
         }
      }
   } // ProviderInfo

   /// <summary>
   /// The indexer casts elements back to ProviderInfo, so an element of another type throws
   /// InvalidCastException.
   /// </summary>
   [Serializable]
   public class ProviderInfoArray : ArrayObject {
      public ProviderInfoArray() {
      }
      public ProviderInfoArray(int capacity) : base(capacity) {
      }
      public ProviderInfoArray(ProviderInfo[] c) : base(c) {
      }

      public static implicit operator ProviderInfoArray(ProviderInfo[] rhs) {
         return new ProviderInfoArray(rhs);
      }

      public new ProviderInfo this[int index] => ((ProviderInfo)base.GetElement(index));
      public void Append(ProviderInfo item) => base.Append(item);
      public void Insert(int index, ProviderInfo val) => base.Insert(index, val);
      public void Remove(ProviderInfo item) => base.Remove(item);
   }
} // Vsm
