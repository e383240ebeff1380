/*
 * Describes the catch-all search type, whose results mix virtual machines, hosts, folders,
 * networks and datastores. Its name path is the generic managed-entity name. Its column metadata
 * and hidden properties are listed per concrete type, so one table can give each kind its own name
 * column title. The support check adds nothing to the base class.
 */
using System;
using System.Collections.Generic;
using EvteTo.SearchControls.Configuration;
using VI = VimSearchUI.Resources.InternalResource;
using MO = VmomiSupport.MetaTypes.Vmomi;

namespace VimSearchUI.HostedTypes
{
   internal class EverythingHostedType : HostedTypeBase, IHostedType
   {
      #region Constructor

      public EverythingHostedType(SearchObjectType searchObjectType, Type targetType)
         : base(SearchableType.Everything, searchObjectType, targetType)
      {
      }

      #endregion

      #region IHostedType Members

      public string Name
      {
         get
         {
            return VI.ObjectType_Everything_DisplayName;
         }
      }

      public string DefaultSearchText
      {
         get
         {
            return VI.ObjectType_Everything_DefaultSearchText;
         }
      }

      public string Title
      {
         get
         {
            return VI.ObjectType_Everything_Title;
         }
      }

      public QuabeVia.PropertyPath NamePath
      {
         get
         {
            return MO.ManagedEntity.PropertyPath.Name;
         }
      }

      /// <summary>
      /// A fresh list on each read. It gathers the hidden paths of each kind of result: template
      /// flag, fault-tolerance role and state, pending question and parent for virtual machines;
      /// maintenance mode and parent for hosts; parent for networks and datastores; and parent plus
      /// child type for folders.
      /// </summary>
      public override IList<QuabeVia.PropertyPath> NonVisualProperties
      {
         get
         {
            return new List<QuabeVia.PropertyPath>()
            {
               MO.VirtualMachine.PropertyPath.Config.Template,
               MO.VirtualMachine.PropertyPath.Config.FtInfo.Role,
               MO.VirtualMachine.PropertyPath.Runtime.FaultToleranceState,
               MO.VirtualMachine.PropertyPath.Runtime.Question,
               MO.VirtualMachine.PropertyPath.Parent,

               MO.HostSystem.PropertyPath.Runtime.InMaintenanceMode,
               MO.HostSystem.PropertyPath.Parent,

               MO.Network.PropertyPath.Parent,
               MO.Datastore.PropertyPath.Parent,

               MO.Folder.PropertyPath.Parent,
               MO.Folder.PropertyPath.ChildType,
            };
         }
      }

      #endregion

      #region Overrides
      
      /// <summary>
      /// Every kind's name path gets Int32.MinValue, the status columns get -1, and datastore
      /// capacity gets -2, the same values the datastore type uses in its own table.
      /// </summary>
      protected override IDictionary<QuabeVia.PropertyPath, ColumnMetadata> GetPredefinedMetadata()
      {
         return new Dictionary<QuabeVia.PropertyPath, ColumnMetadata>
         {
            { MO.VirtualMachine.PropertyPath.Name, new ColumnMetadata(VI.VMName, Int32.MinValue) },
            { MO.VirtualMachine.PropertyPath.Runtime.PowerState, new ColumnMetadata(VI.PowerState, -1) },

            { MO.HostSystem.PropertyPath.Name, new ColumnMetadata(VI.HostName, Int32.MinValue) },
            { MO.HostSystem.PropertyPath.Runtime.ConnectionState, new ColumnMetadata(VI.HostConnectionState, -1) },

            { MO.Folder.PropertyPath.Name, new ColumnMetadata(VI.FolderName, Int32.MinValue) },

            { MO.Network.PropertyPath.Name, new ColumnMetadata(VI.NetworkName, Int32.MinValue) },

            { MO.Datastore.PropertyPath.Name, new ColumnMetadata(VI.DatastoreName, Int32.MinValue) },
            { MO.Datastore.PropertyPath.Summary_.Capacity, new ColumnMetadata(VI.Capacity, -2) },
            { MO.Datastore.PropertyPath.Info_.FreeSpace, new ColumnMetadata(VI.FreeSpace, -1) },
         };
      }

      public override bool IsSupportedObject(object matchedObject, QuabeVia.Utils.ReadOnlyList<EvteTo.VimServices.Search.PropertyValue> properties)
      {
         // Returns exactly what the base check returns, without the extra StorageLabelCapability
         // case that the datastore type adds.
         return base.IsSupportedObject(matchedObject, properties);
      }
      
      #endregion
   }
}
