/*
 * Describes VM folders as a searchable type: display strings from resources, the name path, the
 * properties kept out of the result table, and one predefined name column. IsSupportedObject first
 * applies the base check. It then rejects a folder whose parent is missing or is a datacenter, so
 * only folders placed under some other object are accepted.
 */
using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport.MetaTypes;
using PropContainer = VmomiSupport.PropertyContainer;
using EvteTo.VimServices.Search;
using EvteTo.SearchControls.Configuration;
using VimSearchUI.Resources;
using Utils = VimSearchUI.Common.Utils;

namespace VimSearchUI.HostedTypes
{
   class FolderHostedType : HostedTypeBase, IHostedType
   {
      public FolderHostedType(SearchObjectType searchObjectType, System.Type targetType)
         : base(SearchableType.VMFolder, searchObjectType, targetType)
      {}

      public string Name
      {
         get { return InternalResource.ObjectType_Folder_DisplayName; }
      }

      public string DefaultSearchText
      {
         get { return InternalResource.ObjectType_Folder_DefaultSearchText; }
      }

      public string Title
      {
         get { return InternalResource.ObjectType_Folder_Title; }
      }

      public PropertyPath NamePath
      {
         get { return Vmomi.Folder.PropertyPath.Name; }
      }

      public override IList<PropertyPath> NonVisualProperties
      {
         get
         {
            // A new list is built on each call, so changes made by a caller never reach later
            // callers.
            return new List<PropertyPath>
            {
               // Parent information (from HostedType's contract)
               Vmomi.Folder.PropertyPath.Parent,
               // Folder's SubType property
               Vmomi.Folder.PropertyPath.ChildType
            };
         }
      }

      public override bool IsSupportedObject(object matchedObject, ReadOnlyList<PropertyValue> properties)
      {
         bool isSupported = base.IsSupportedObject(matchedObject, properties);
         if (!isSupported)
         {
            return false;
         }

         // The parent is read from the matched object's fetched properties using the same Parent
         // path listed above.
         object parentObject = Utils.GetPropertyValue(properties, matchedObject, Vmomi.Folder.PropertyPath.Parent);

         // Rejects two cases: a folder with no parent, and a folder placed directly under a
         // datacenter.
         return parentObject != null && !(parentObject is Vmomi.Datacenter);
      }
      protected override IDictionary<PropertyPath, ColumnMetadata> GetPredefinedMetadata()
      {
         // HostedTypeBase caches the first dictionary returned, so this one is built once per
         // instance. int.MinValue is the lowest weight an int can hold.
         return new Dictionary<PropertyPath, ColumnMetadata>
         {
            {
               Vmomi.Folder.PropertyPath.Name,
               new ColumnMetadata(InternalResource.FolderName, int.MinValue)
            }
         };
      }
   }
}
