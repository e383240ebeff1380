// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Builds paths into the service content record; every member returns a typed builder rather
   /// than a leaf PropertyPath, so each path can be walked further into that object.
   /// </summary>
   public class ServiceInstanceContent : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.ServiceInstanceContent);
      public ServiceInstanceContent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Roots an empty path at the content type, for paths that start at the content record rather
      /// than at the service instance.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.ServiceInstanceContent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ServiceInstanceContent(MirroredType, ""); }
      }
      /// <summary>
      /// RootFolder returns a Folder builder; like each getter here, it allocates a new object on
      /// every access.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Folder RootFolder {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Folder(this._Provider, this._Path + this._Resolver + "rootFolder"); }
      }
      /// <summary>
      /// PropertyCollector is the Core namespace's class; the short name alone would not say which
      /// namespace is meant, so the full global name is kept.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector PropertyCollector {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector(this._Provider, this._Path + this._Resolver + "propertyCollector"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.View.ViewManager ViewManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.View.ViewManager(this._Provider, this._Path + this._Resolver + "viewManager"); }
      }
      /// <summary>
      /// About yields an AboutInfo builder, a data record rather than a manager.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.AboutInfo About {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.AboutInfo(this._Provider, this._Path + this._Resolver + "about"); }
      }
      /// <summary>
      /// The C# name is Setting and the type is OptionManager, but only the literal "setting"
      /// enters the path; renaming the property leaves paths unchanged, while editing the literal
      /// changes what every caller addresses.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Option.OptionManager Setting {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionManager(this._Provider, this._Path + this._Resolver + "setting"); }
      }
      /// <summary>
      /// UserDirectory, SessionManager and AuthorizationManager follow the same pattern, with a
      /// segment equal to the camelCase property name.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.UserDirectory UserDirectory {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.UserDirectory(this._Provider, this._Path + this._Resolver + "userDirectory"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.SessionManager SessionManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.SessionManager(this._Provider, this._Path + this._Resolver + "sessionManager"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager AuthorizationManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager(this._Provider, this._Path + this._Resolver + "authorizationManager"); }
      }
      /// <summary>
      /// The segment "perfManager" follows the property name, not the type PerformanceManager;
      /// segments match server field names, not builder class names.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager PerfManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.PerformanceManager(this._Provider, this._Path + this._Resolver + "perfManager"); }
      }
      /// <summary>
      /// Leads into the scheduled task manager builder, whose ScheduledTask array can then be
      /// indexed by a task key.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskManager ScheduledTaskManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskManager(this._Provider, this._Path + this._Resolver + "scheduledTaskManager"); }
      }
      /// <summary>
      /// AlarmManager and EventManager come from their own namespaces, Alarm and Event.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmManager AlarmManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmManager(this._Provider, this._Path + this._Resolver + "alarmManager"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.EventManager EventManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventManager(this._Provider, this._Path + this._Resolver + "eventManager"); }
      }
      /// <summary>
      /// TaskManager, ExtensionManager, CustomizationSpecManager and CustomFieldsManager each map
      /// to a same-named builder under Vmomi.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.TaskManager TaskManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskManager(this._Provider, this._Path + this._Resolver + "taskManager"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager ExtensionManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager(this._Provider, this._Path + this._Resolver + "extensionManager"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager CustomizationSpecManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager(this._Provider, this._Path + this._Resolver + "customizationSpecManager"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager CustomFieldsManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager(this._Provider, this._Path + this._Resolver + "customFieldsManager"); }
      }
      /// <summary>
      /// AccountManager returns Host.LocalAccountManager, so the segment "accountManager" matches
      /// neither the type name nor its namespace.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager AccountManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager(this._Provider, this._Path + this._Resolver + "accountManager"); }
      }
      /// <summary>
      /// DiagnosticManager, LicenseManager, FileManager, OvfManager and IpPoolManager follow the
      /// plain pattern.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager DiagnosticManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DiagnosticManager(this._Provider, this._Path + this._Resolver + "diagnosticManager"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.LicenseManager LicenseManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager(this._Provider, this._Path + this._Resolver + "licenseManager"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.FileManager FileManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.FileManager(this._Provider, this._Path + this._Resolver + "fileManager"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.OvfManager OvfManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfManager(this._Provider, this._Path + this._Resolver + "ovfManager"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.IpPoolManager IpPoolManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.IpPoolManager(this._Provider, this._Path + this._Resolver + "ipPoolManager"); }
      }
      /// <summary>
      /// DvSwitchManager maps to the Dvs namespace's DistributedVirtualSwitchManager, with segment
      /// "dvSwitchManager".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager DvSwitchManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager(this._Provider, this._Path + this._Resolver + "dvSwitchManager"); }
      }
      /// <summary>
      /// HostProfileManager and ClusterProfileManager return two different classes that are both
      /// named ProfileManager, Profile.Host.ProfileManager and Profile.ProfileManager; the full
      /// global qualification keeps them apart.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager HostProfileManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ProfileManager(this._Provider, this._Path + this._Resolver + "hostProfileManager"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileManager ClusterProfileManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfileManager(this._Provider, this._Path + this._Resolver + "clusterProfileManager"); }
      }
      /// <summary>
      /// ComplianceManager comes from the Profile namespace as well, and StorageResourceManager
      /// below from Vmomi itself.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceManager ComplianceManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceManager(this._Provider, this._Path + this._Resolver + "complianceManager"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager StorageResourceManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager(this._Provider, this._Path + this._Resolver + "storageResourceManager"); }
      }
      /// <summary>
      /// Both checkers come from Vm.Check, and their segments carry a "vm" prefix that the class
      /// names lack.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.ProvisioningChecker VmProvisioningChecker {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.ProvisioningChecker(this._Provider, this._Path + this._Resolver + "vmProvisioningChecker"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.CompatibilityChecker VmCompatibilityChecker {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.CompatibilityChecker(this._Provider, this._Path + this._Resolver + "vmCompatibilityChecker"); }
      }
      /// <summary>
      /// VirtualDiskManager and LocalizationManager close the list with the plain pattern.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualDiskManager VirtualDiskManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualDiskManager(this._Provider, this._Path + this._Resolver + "virtualDiskManager"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.LocalizationManager LocalizationManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.LocalizationManager(this._Provider, this._Path + this._Resolver + "localizationManager"); }
      }
   }
   /// <summary>
   /// Array form of the content record, with Length only.
   /// </summary>
   public class ServiceInstanceContentArray : global::VmomiSupport.PropertyContainer {
      public ServiceInstanceContentArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
