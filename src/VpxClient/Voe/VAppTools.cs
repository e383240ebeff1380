/*
 * Computes add, remove and edit delta specs between two arrays of vApp properties or products,
 * matched by Key, and answers where a resource pool or VM sits relative to vApps in the client
 * inventory tree. The diff methods index both arrays by key. Added and removed entries are wrapped
 * whole from a ValueClone of the entry, and edited entries hold only the changed fields plus the
 * key. The inventory helpers climb parent nodes: GetRootVApp finds the outermost vApp above a pool
 * or VM, while the parent-property helpers stop at the nearest enclosing vApp and read its config
 * from the server behind a privilege check. Classifying a property relies on
 * UiProperty.FromProperty parsing it into a dynamic or static form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using VpxClient.Common.Util;
using VpxClient.Voe.EditVApp;
using MetaTypes = VmomiSupport.MetaTypes;
using PrivilegeIds = VmomiSupport.PrivilegeIds;
using VirtualAppNode2 = VmomiSupport.VirtualAppNode;
using VirtualMachineNode2 = VmomiSupport.VirtualMachineNode;
using Helper = VpxClientCommon.Util.Helper;

namespace VpxClient.Voe {

   ///<summary>Helper methods for vApp properties, products and their place in the inventory.</summary>
   internal class VAppTools {
      /// <summary>
      /// Builds the spec list that turns propertiesFrom into propertiesTo. Keys only in
      /// propertiesTo become add specs, keys only in propertiesFrom become remove specs, and keys
      /// in both become edit specs only when PropertyDiff finds a difference. All adds are appended
      /// first, then all removes, then all edits. A null propertiesTo counts as empty, so every
      /// existing property is removed, and a null propertiesFrom makes every target property an
      /// add. ignoreValues is passed on so that edits can leave Value out.
      /// </summary>
      public static Vmomi.VApp.PropertySpecArray PropertyArrayDiff(Vmomi.VApp.PropertyInfoArray propertiesFrom, Vmomi.VApp.PropertyInfoArray propertiesTo, bool ignoreValues) {
         if (propertiesTo == null) {
            propertiesTo = new Vmomi.VApp.PropertyInfoArray();
         }
         Vmomi.VApp.PropertySpecArray delta = new Vmomi.VApp.PropertySpecArray();
         // Keys must be unique within each array, because Dictionary.Add throws ArgumentException
         // on a repeated key.
         var fromMap = new Dictionary<int, Vmomi.VApp.PropertyInfo>();
         if (propertiesFrom != null) {
            foreach (Vmomi.VApp.PropertyInfo i in propertiesFrom) {
               fromMap.Add(i.Key, i);
            }
         }
         var toMap = new Dictionary<int, Vmomi.VApp.PropertyInfo>();
         foreach (Vmomi.VApp.PropertyInfo i in propertiesTo) {
            toMap.Add(i.Key, i);
         }
         foreach (Vmomi.VApp.PropertyInfo i in toMap.Values) {
            if (fromMap.ContainsKey(i.Key) == false) {
               Vmomi.VApp.PropertySpec spec = CreatePropertySpecFromProperty(i);
               if (spec != null) {
                  spec.Operation_ = Vmomi.Option.ArrayUpdateSpec.Operation.add;
                  delta.Append(spec);
               }
            }
         }
         foreach (Vmomi.VApp.PropertyInfo i in fromMap.Values) {
            if (toMap.ContainsKey(i.Key) == false) {
               Vmomi.VApp.PropertySpec spec = CreatePropertySpecFromProperty(i);
               if (spec != null) {
                  spec.Operation_ = Vmomi.Option.ArrayUpdateSpec.Operation.remove;
                  // Remove specs identify their target by RemoveKey, copied from the key of the
                  // wrapped entry.
                  spec.RemoveKey = spec.Info.Key;
                  delta.Append(spec);
               }
            }
         }
         foreach (Vmomi.VApp.PropertyInfo i in toMap.Values) {
            if (fromMap.ContainsKey(i.Key)) {
               // A null result means nothing differs for this key, so no edit spec is emitted for
               // it.
               Vmomi.VApp.PropertySpec spec = PropertyDiff(fromMap[i.Key], i, ignoreValues);
               if (spec != null) {
                  spec.Operation_ = Vmomi.Option.ArrayUpdateSpec.Operation.edit;
                  delta.Append(spec);
               }
            }
         }
         return delta;
      }
      private static Vmomi.VApp.PropertySpec CreatePropertySpecFromProperty(Vmomi.VApp.PropertyInfo p) {
         return new Vmomi.VApp.PropertySpec() { Info = (Vmomi.VApp.PropertyInfo)p.ValueClone() };
      }
      /// <summary>
      /// Returns a sparse PropertyInfo holding the key and only the fields of 'to' that differ from
      /// 'from', or null when none differ. The caller sets the operation.
      /// </summary>
      private static Vmomi.VApp.PropertySpec PropertyDiff(Vmomi.VApp.PropertyInfo from, Vmomi.VApp.PropertyInfo to, bool ignoreValues) {
         Vmomi.VApp.PropertySpec delta = new Vmomi.VApp.PropertySpec();
         delta.Info = new Vmomi.VApp.PropertyInfo();
         bool changed = false;
         delta.Info.Key = to.Key;
         // With ignoreValues set, a difference only in Value does not count as a change, so a pair
         // differing only there yields null.
         if (!ignoreValues && (from.Value != to.Value)) {
            delta.Info.Value = to.Value;
            changed = true;
         }
         // UserConfigurable is nullable. When 'from' has no value, this counts as a change even if
         // 'to' also has none, so such a pair always yields an edit spec.
         if (!from.UserConfigurable.HasValue || from.UserConfigurable != to.UserConfigurable) {
            delta.Info.UserConfigurable = to.UserConfigurable;
            changed = true;
         }
         if (from.Type != to.Type) {
            delta.Info.Type = to.Type;
            changed = true;
         }
         if (from.Label != to.Label) {
            delta.Info.Label = to.Label;
            changed = true;
         }
         if (from.InstanceId != to.InstanceId) {
            delta.Info.InstanceId = to.InstanceId;
            changed = true;
         }
         if (from.Id != to.Id) {
            delta.Info.Id = to.Id;
            changed = true;
         }
         if (from.Description != to.Description) {
            delta.Info.Description = to.Description;
            changed = true;
         }
         if (from.DefaultValue != to.DefaultValue) {
            delta.Info.DefaultValue = to.DefaultValue;
            changed = true;
         }
         if (from.ClassId != to.ClassId) {
            delta.Info.ClassId = to.ClassId;
            changed = true;
         }
         if (from.Category != to.Category) {
            delta.Info.Category = to.Category;
            changed = true;
         }
         if (changed) {
            delta.Info.Key = to.Key;
            return delta;
         }
         else {
            return null;
         }
      }

      /// <summary>
      /// Product counterpart of PropertyArrayDiff, with the same add, remove and edit grouping and
      /// order. Unlike the property version, productsTo is not replaced when null, and the foreach
      /// over it throws, so callers must pass an array. Keys must be unique in each array for the
      /// Dictionary.Add calls.
      /// </summary>
      public static Vmomi.VApp.ProductSpecArray ProductArrayDiff(Vmomi.VApp.ProductInfoArray productsFrom, Vmomi.VApp.ProductInfoArray productsTo) {
         Vmomi.VApp.ProductSpecArray delta = new Vmomi.VApp.ProductSpecArray();
         var fromMap = new Dictionary<int, Vmomi.VApp.ProductInfo>();
         if (productsFrom != null) {
            foreach (Vmomi.VApp.ProductInfo i in productsFrom) {
               fromMap.Add(i.Key, i);
            }
         }
         var toMap = new Dictionary<int, Vmomi.VApp.ProductInfo>();
         foreach (Vmomi.VApp.ProductInfo i in productsTo) {
            toMap.Add(i.Key, i);
         }
         foreach (Vmomi.VApp.ProductInfo i in toMap.Values) {
            if (fromMap.ContainsKey(i.Key) == false) {
               Vmomi.VApp.ProductSpec spec = CreateProductSpecFromProduct(i);
               if (spec != null) {
                  spec.Operation_ = Vmomi.Option.ArrayUpdateSpec.Operation.add;
                  delta.Append(spec);
               }
            }
         }
         foreach (Vmomi.VApp.ProductInfo i in fromMap.Values) {
            if (toMap.ContainsKey(i.Key) == false) {
               Vmomi.VApp.ProductSpec spec = CreateProductSpecFromProduct(i);
               if (spec != null) {
                  spec.Operation_ = Vmomi.Option.ArrayUpdateSpec.Operation.remove;
                  // As with properties, the remove spec names its target through RemoveKey, taken
                  // from the wrapped entry's key.
                  spec.RemoveKey = spec.Info.Key;
                  delta.Append(spec);
               }
            }
         }
         foreach (Vmomi.VApp.ProductInfo i in toMap.Values) {
            if (fromMap.ContainsKey(i.Key)) {
               Vmomi.VApp.ProductSpec spec = ProductInfoDiff(fromMap[i.Key], i);
               if (spec != null) {
                  spec.Operation_ = Vmomi.Option.ArrayUpdateSpec.Operation.edit;
                  delta.Append(spec);
               }
            }
         }
         return delta;
      }
      private static Vmomi.VApp.ProductSpec CreateProductSpecFromProduct(Vmomi.VApp.ProductInfo p) {
         return new Vmomi.VApp.ProductSpec() { Info = (Vmomi.VApp.ProductInfo)p.ValueClone() };
      }
      /// <summary>
      /// Compares nine descriptive fields and copies only the differing ones from 'to'. The key is
      /// set only when something changed, and null is returned otherwise.
      /// </summary>
      private static Vmomi.VApp.ProductSpec ProductInfoDiff(Vmomi.VApp.ProductInfo from, Vmomi.VApp.ProductInfo to) {
         Vmomi.VApp.ProductSpec delta = new Vmomi.VApp.ProductSpec();
         delta.Info = new Vmomi.VApp.ProductInfo();
         bool changed = false;
         if (from.AppUrl != to.AppUrl) {
            delta.Info.AppUrl = to.AppUrl;
            changed = true;
         }
         if (from.ClassId != to.ClassId) {
            delta.Info.ClassId = to.ClassId;
            changed = true;
         }
         if (from.FullVersion != to.FullVersion) {
            delta.Info.FullVersion = to.FullVersion;
            changed = true;
         }
         if (from.InstanceId != to.InstanceId) {
            delta.Info.InstanceId = to.InstanceId;
            changed = true;
         }
         if (from.Name != to.Name) {
            delta.Info.Name = to.Name;
            changed = true;
         }
         if (from.ProductUrl != to.ProductUrl) {
            delta.Info.ProductUrl = to.ProductUrl;
            changed = true;
         }
         if (from.Vendor != to.Vendor) {
            delta.Info.Vendor = to.Vendor;
            changed = true;
         }
         if (from.VendorUrl != to.VendorUrl) {
            delta.Info.VendorUrl = to.VendorUrl;
            changed = true;
         }
         if (from.Version != to.Version) {
            delta.Info.Version = to.Version;
            changed = true;
         }
         if (changed) {
            delta.Info.Key = to.Key;
            return delta;
         }
         else {
            return null;
         }
      }

      /// <summary>
      /// Test whether a resource pool is inside a vapp.
      /// </summary>
      /// <param name="rp"> The resource pool we want to test.</param>
      /// <returns>Whether the resource pool is inside a vapp. A VApp itself is considered to be inside a vapp.</returns>
      public static bool IsInVApp(Vmomi.ResourcePool rp) {
         // A null pool is reported as outside any vApp instead of reaching GetRootVApp, which
         // dereferences rp.
         if (rp == null) {
            return false;
         }
         return GetRootVApp(rp) != null;
      }

      /// <summary>
      /// Test whether a virtual machine is inside a vapp.
      /// </summary>
      /// <param name="vm"> The VM we want to test.</param>
      /// <returns>Whether VM is inside a vapp. A VM directly under a VApp is considered to be inside it.</returns>
      public static bool IsInVApp(Vmomi.VirtualMachine vm) {
         // Only asserted, not guarded: GetRootVApp dereferences vm, so a null VM fails there.
         VpxDebug.Assert(vm != null);
         return GetRootVApp(vm) != null;
      }

      /// <summary>
      /// Get the root VApp of the input resource pool.
      /// </summary>
      /// <param name="rp"> The resource pool whose root VApp we want to determine.</param>
      /// <returns>The root Vapp. If there is no root vapp, which means rp was not inside a vapp, return null.</returns>
      public static Vmomi.VirtualApp GetRootVApp(Vmomi.ResourcePool rp) {
         // Walks up from the pool's node while each step is a ResourcePoolNode and remembers the
         // last VirtualAppNode it passed, so the result is the outermost vApp in the unbroken
         // chain of pool nodes. For example, starting in pool P inside vApp B inside vApp A inside
         // a plain pool, B is recorded, then A, and A is returned. The do-while checks the start
         // node even when it is not a pool node. The loop ends at a null parent because a null
         // reference fails every 'is' test.
         VirtualAppNode vapp = null;
         InventoryTreeNode node = rp.Service.Inventory.GetNode(rp);
         do {
            if (node is VirtualAppNode)
               vapp = (VirtualAppNode)node;
            //we need to handle nodes that show children across hosts.  Those nodes are special 
            //because they don't include the host in their hierarchy but they do include
            //a pointer to the host hosting the child node.
            if (node is VirtualAppNode2)
               node = ((VirtualAppNode2)node).ParentVAppNode;
            else
               node = node.ParentNode;
         } while (node is ResourcePoolNode);

         // Null when no VirtualAppNode was passed on the way up, meaning the pool is not inside a
         // vApp.
         return vapp != null ? (Vmomi.VirtualApp)vapp.ManagedObject : null;
      }

      /// <summary>
      /// Get the root VApp of the input virtual machine.
      /// </summary>
      /// <param name="vm"> The virtual machine whose root VApp we want to determine.</param>
      /// <returns>The root vapp. If there is no root Vapp, which means vm was not inside a VApp, return null.</returns>
      public static Vmomi.VirtualApp GetRootVApp(Vmomi.VirtualMachine vm) {
         // A VirtualMachineNode2 exposes its enclosing vApp directly. The loop follows
         // ParentVAppNode to the top and returns the last non-null node, or null when the VM has
         // no parent vApp. Other VMs are resolved through their resource pool and the pool version
         // of GetRootVApp.
         InventoryTreeNode node = vm.Service.Inventory.GetNode(vm);
         if (node is VirtualMachineNode2) {
            VirtualAppNode rootVApp = null;
            VirtualAppNode2 parentVApp = ((VirtualMachineNode2)node).ParentVAppNode;
            while (parentVApp != null) {
               rootVApp = parentVApp;
               parentVApp = parentVApp.ParentVAppNode;
            }
            return rootVApp != null ? (Vmomi.VirtualApp)rootVApp.ManagedObject : null;
         }
         else {
            Vmomi.ResourcePool rp = vm.Service.Inventory.ResourcePoolFor[vm];
            return GetRootVApp(rp);
         }
      }

      /// <summary>
      /// Two null infos are equal, and one null is not. Otherwise the policy and protocol must
      /// match, and the two supported-value lists must have equal counts with every entry of b
      /// found in a, regardless of order.
      /// </summary>
      public static bool AreIpAssignmentInfosEqual(Vmomi.VApp.IPAssignmentInfo a, Vmomi.VApp.IPAssignmentInfo b) {
         if (a == null && b == null) {
            return true;
         }
         else if (a == null || b == null) {
            return false;
         }
         if (a.IpAllocationPolicy_ != b.IpAllocationPolicy_) {
            return false;
         }
         if (a.IpProtocol != b.IpProtocol) {
            return false;
         }

         // Compares ignoring order
         if (a.SupportedAllocationScheme.Count != b.SupportedAllocationScheme.Count) {
            return false;
         }
         if (a.SupportedIpProtocol.Count != b.SupportedIpProtocol.Count) {
            return false;
         }
         // The dictionary serves as a set, so its values are unused nulls. Entries of a must be
         // distinct, because Add throws on a repeated string.
         var aMap = new Dictionary<string, object>();
         foreach (string s in a.SupportedAllocationScheme) {
            aMap.Add(s, null);
         }
         foreach (string s in b.SupportedAllocationScheme) {
            if (aMap.ContainsKey(s) == false) {
               return false;
            }
         }
         // The same set is emptied and reused for the protocol list so that schemes do not leak
         // into that check.
         aMap.Clear();
         foreach (string s in a.SupportedIpProtocol) {
            aMap.Add(s, null);
         }
         foreach (string s in b.SupportedIpProtocol) {
            if (aMap.ContainsKey(s) == false) {
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Lists the names of the properties of the nearest vApp enclosing the VM's resource pool,
      /// each in the dotted form built by GetFullPropertyName. The list is empty when there is no
      /// such vApp, or when its config cannot be read.
      /// </summary>
      public static List<string> GetParentPropertyNames(Vmomi.VirtualMachine vm) {
         List<string> names = new List<string>();
         List<Vmomi.VApp.PropertyInfo> parents = GetParentProperties(vm);
         foreach (Vmomi.VApp.PropertyInfo p in parents) {
            names.Add(GetFullPropertyName(p));
         }
         return names;
      }
      /// <summary>
      /// Starts from the vApp's parent, so the vApp's own properties are excluded and the names
      /// come from the nearest vApp above it.
      /// </summary>
      public static List<string> GetParentPropertyNames(Vmomi.VirtualApp va) {
         List<string> names = new List<string>();
         List<Vmomi.VApp.PropertyInfo> parents = GetParentProperties(va);
         foreach (Vmomi.VApp.PropertyInfo p in parents) {
            names.Add(GetFullPropertyName(p));
         }
         return names;
      }
      /// <summary>
      /// Stops at the first property of the enclosing vApp that IsNetworkProperty accepts.
      /// </summary>
      public static bool HasParentNetworkProperties(Vmomi.VirtualMachine vm) {
         List<Vmomi.VApp.PropertyInfo> parents = GetParentProperties(vm);
         foreach (Vmomi.VApp.PropertyInfo p in parents) {
            if (IsNetworkProperty(p)) {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// A dynamic property counts when its argument kind is Network, and a static one when it
      /// parsed as UiPropertyIpNetwork. Anything FromProperty did not parse, for which it gives
      /// null, returns false. The assert flags any other UiProperty subtype.
      /// </summary>
      public static bool IsNetworkProperty(Vmomi.VApp.PropertyInfo p) {
         UiProperty prop = UiProperty.FromProperty(p);
         if (prop is DynamicUiProperty) {
            return (((DynamicUiProperty)prop).ArgumentKind == DynamicUiProperty.ArgumentType.Network);
         }
         else if (prop is StaticUiProperty) {
            return (prop is UiPropertyIpNetwork);
         }
         else {
            VpxDebug.Assert(prop == null, "property is not dynamic, static or null. Must be new unhandled type");
         }
         return false;
      }

      /// <summary>
      /// True only for dynamic properties whose macro is one of the nine network-derived kinds
      /// listed. Static properties and unparsed ones give false.
      /// </summary>
      public static bool DoesPropertyRequireIpPool(Vmomi.VApp.PropertyInfo p) {
         UiProperty prop = UiProperty.FromProperty(p);
         if (prop is DynamicUiProperty) {
            DynamicUiProperty dprop = (DynamicUiProperty)prop;
            return dprop.Macro == DynamicUiProperty.MacroType.AutoIp ||
                     dprop.Macro == DynamicUiProperty.MacroType.Dns ||
                     dprop.Macro == DynamicUiProperty.MacroType.DomainName ||
                     dprop.Macro == DynamicUiProperty.MacroType.Gateway ||
                     dprop.Macro == DynamicUiProperty.MacroType.HostPrefix ||
                     dprop.Macro == DynamicUiProperty.MacroType.HttpProxy ||
                     dprop.Macro == DynamicUiProperty.MacroType.Netmask ||
                     dprop.Macro == DynamicUiProperty.MacroType.SearchPath ||
                     dprop.Macro == DynamicUiProperty.MacroType.Subnet;
         }
         else {
            return false;
         }
      }

      /// <summary>
      /// Reads the vApp's property list from the server. It returns an empty list when the user
      /// lacks System.Read for GetVAppConfig on this entity. The call runs under an hourglass
      /// cursor that the using block disposes even if the call throws. Any exception, including a
      /// foreach over a null Property array, is traced, and the entries collected so far are
      /// returned.
      /// </summary>
      private static List<Vmomi.VApp.PropertyInfo> GetProperties(Vmomi.VirtualApp va) {
         List<Vmomi.VApp.PropertyInfo> results = new List<Vmomi.VApp.PropertyInfo>();
         PermissionsManager mgr = va.Service.PermissionsManager;
         var disabled = mgr.MethodsDisabledOnEntity(va);
         if (! Helper.HasPrivilege(va, disabled, MetaTypes.Vmomi.VirtualApp.GetVAppConfig, PrivilegeIds.System.Read)) {
            return results;
         }
         try {
            Vmomi.VApp.VAppConfigInfo appconfig;
            using (new HourglassCursor()) {
               appconfig = va.GetVAppConfig();
            }
            foreach (Vmomi.VApp.PropertyInfo prop in appconfig.Property) {
               results.Add(prop);
            }
         }
         catch (Exception ex) {
            Log.Trace("Unable to get ConfigInfo for VApp: " + va, ex);
         }
         return results;
      }

      /// <summary>
      /// The search starts from the VM's resource pool as recorded on its inventory node.
      /// </summary>
      private static List<Vmomi.VApp.PropertyInfo> GetParentProperties(Vmomi.VirtualMachine vm) {
         VirtualMachineNode vmnode = vm.Service.Inventory.GetNode<VirtualMachineNode>(vm);
         return GetParentProperties(vmnode.ResourcePool);
      }
      /// <summary>
      /// Starting at the parent keeps the search from stopping at this vApp's own node.
      /// </summary>
      private static List<Vmomi.VApp.PropertyInfo> GetParentProperties(Vmomi.VirtualApp va) {
         VirtualAppNode vanode = va.Service.Inventory.GetNode<VirtualAppNode>(va);
         return GetParentProperties((Vmomi.ResourcePool)vanode.Parent);
      }
      /// <summary>
      /// Returns the properties of the nearest vApp at or above rp, or an empty list for a null
      /// pool or when no vApp lies above it.
      /// </summary>
      private static List<Vmomi.VApp.PropertyInfo> GetParentProperties(Vmomi.ResourcePool rp) {
         List<Vmomi.VApp.PropertyInfo> results = new List<Vmomi.VApp.PropertyInfo>();
         if (rp == null) {
            return results;
         }
         InventoryTreeNode node = rp.Service.Inventory.GetNode(rp);
         // Climbs only through resource-pool nodes and stops at the first vApp node. This differs
         // from GetRootVApp, which goes on to the outermost one.
         while (node is ResourcePoolNode && !(node is VirtualAppNode)) {
            node = node.ParentNode;
         }
         // Reached when the climb left the pool chain, for example at a folder or a null parent,
         // without meeting a vApp.
         if (!(node is VirtualAppNode)) {
            return results;
         }
         VirtualAppNode vnode = (VirtualAppNode)node;
         Vmomi.VirtualApp va = (Vmomi.VirtualApp)vnode.ManagedObject;
         return GetProperties(va);
      }

      /// <summary>
      /// Joins the parts with dots and leaves out an empty or null ClassId or InstanceId. For
      /// example, ClassId "c", Id "ip" and InstanceId "1" give "c.ip.1", while Id "ip" alone gives
      /// "ip".
      /// </summary>
      private static string GetFullPropertyName(Vmomi.VApp.PropertyInfo p) {
         StringBuilder sb = new StringBuilder();
         if (!string.IsNullOrEmpty(p.ClassId)) {
            sb.Append(p.ClassId).Append('.');
         }
         sb.Append(p.Id);
         if (!string.IsNullOrEmpty(p.InstanceId)) {
            sb.Append('.').Append(p.InstanceId);
         }
         return sb.ToString();
      }
	}
}
