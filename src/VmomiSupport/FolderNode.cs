using System;
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// A folder: FolderType is the kind of entity it holds besides folders.
   /// </summary>
   public class FolderNode : InventoryTreeNode {
      internal FolderNode(InventoryData inventory, Folder folder) : base(inventory, folder) {
      }

      public new Folder ManagedObject {
         get { return (Folder)Entity; }
      }

      /// <summary>
      /// The first type of the folder's child types that is not Folder, such as Datacenter for
      /// the root folder; null when it holds only folders.
      /// </summary>
      public Type FolderType {
         get {
            QuabeVia.StringArray types = Value<QuabeVia.StringArray>("childType");
            if (types == null) {
               return null;
            }
            foreach (string wireName in types) {
               Type type = Entity.Service.SoapServiceInfo.NameMap.TypeOf(wireName);
               if (type != null && type != typeof(Folder)) {
                  return type;
               }
            }
            return null;
         }
      }
   }
}
