/*
 * Describes virtual machines as a searchable type. It supplies display strings from resources, the
 * name path, five properties kept out of the result table, and two predefined columns. Support
 * checks come unchanged from HostedTypeBase.
 */
using System.Collections.Generic;
using QuabeVia;
using VmomiSupport.MetaTypes;
using PropContainer = VmomiSupport.PropertyContainer;
using EvteTo.SearchControls.Configuration;
using VimSearchUI.Resources;

namespace VimSearchUI.HostedTypes
{
   class VMHostedType : HostedTypeBase, IHostedType
   {
      public VMHostedType(SearchObjectType searchObjectType, System.Type targetType)
         : base(SearchableType.VM, searchObjectType, targetType)
      {}

      public string Name
      {
         get { return InternalResource.ObjectType_VM_DisplayName; }
      }

      public string Title
      {
         get { return InternalResource.ObjectType_VM_Title; }
      }

      public string DefaultSearchText
      {
         get { return InternalResource.ObjectType_VM_DefaultSearchText; }
      }

      public PropertyPath NamePath
      {
         get { return Vmomi.VirtualMachine.PropertyPath.Name; }
      }

      public override IList<PropertyPath> NonVisualProperties
      {
         get
         {
            // Template flag, fault tolerance role and state, pending question and parent stay out
            // of the result table. A new list is built on each call.
            return new List<PropertyPath>
            {
               Vmomi.VirtualMachine.PropertyPath.Config.Template,
               Vmomi.VirtualMachine.PropertyPath.Config.FtInfo.Role,
               Vmomi.VirtualMachine.PropertyPath.Runtime.FaultToleranceState,
               // question (from HostedType's contract)
               Vmomi.VirtualMachine.PropertyPath.Runtime.Question,
               // Parent information (from HostedType's contract)               
               Vmomi.VirtualMachine.PropertyPath.Parent,
            };
         }
      }

      protected override IDictionary<PropertyPath, ColumnMetadata> GetPredefinedMetadata()
      {
         // Built once per instance, because HostedTypeBase caches the first dictionary returned.
         // Name has weight int.MinValue and power state has -1, so name always has the lower
         // weight of the two.
         return new Dictionary<PropertyPath, ColumnMetadata>
         {
            
            {
               Vmomi.VirtualMachine.PropertyPath.Name,
               new ColumnMetadata(InternalResource.VMName, int.MinValue)
            },
            {
               Vmomi.VirtualMachine.PropertyPath.Runtime.PowerState,
               new ColumnMetadata(InternalResource.PowerState, -1)
            }
         };
      }
   }
}
