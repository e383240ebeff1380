// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// A plain data object of references: each member holds one value and performs no remote call of
   /// its own.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ServiceInstanceContent : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the inherited factory and casts DataObject.New's result for this exact type back to
      /// ServiceInstanceContent.
      /// </summary>
      public static new global::Vmomi.ServiceInstanceContent NewInstance() {
         return (global::Vmomi.ServiceInstanceContent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.ServiceInstanceContent));
      }
      /// <summary>
      /// Every field below is a reference type with no initializer, so all of them start null on a
      /// fresh instance.
      /// </summary>
      protected global::Vmomi.Folder mRootFolder;
      protected global::Vmomi.Core.PropertyCollector mPropertyCollector;
      protected global::Vmomi.View.ViewManager mViewManager;
      /// <summary>
      /// mAbout is the only field whose type is not in a namespace of its own beyond Vmomi and is
      /// not named as a manager or checker.
      /// </summary>
      protected global::Vmomi.AboutInfo mAbout;
      protected global::Vmomi.Option.OptionManager mSetting;
      protected global::Vmomi.UserDirectory mUserDirectory;
      protected global::Vmomi.SessionManager mSessionManager;
      protected global::Vmomi.AuthorizationManager mAuthorizationManager;
      /// <summary>
      /// The field is named mPerfManager, but its type is PerformanceManager; the shorter name is
      /// the one the property and its FilteredAs string use.
      /// </summary>
      protected global::Vmomi.PerformanceManager mPerfManager;
      protected global::Vmomi.Scheduler.ScheduledTaskManager mScheduledTaskManager;
      protected global::Vmomi.Alarm.AlarmManager mAlarmManager;
      protected global::Vmomi.Event.EventManager mEventManager;
      protected global::Vmomi.TaskManager mTaskManager;
      protected global::Vmomi.ExtensionManager mExtensionManager;
      protected global::Vmomi.CustomizationSpecManager mCustomizationSpecManager;
      protected global::Vmomi.CustomFieldsManager mCustomFieldsManager;
      /// <summary>
      /// The field and property say AccountManager, while the type is Host.LocalAccountManager.
      /// </summary>
      protected global::Vmomi.Host.LocalAccountManager mAccountManager;
      protected global::Vmomi.DiagnosticManager mDiagnosticManager;
      protected global::Vmomi.LicenseManager mLicenseManager;
      protected global::Vmomi.FileManager mFileManager;
      protected global::Vmomi.OvfManager mOvfManager;
      protected global::Vmomi.IpPoolManager mIpPoolManager;
      protected global::Vmomi.Dvs.DistributedVirtualSwitchManager mDvSwitchManager;
      /// <summary>
      /// The two profile fields use distinct types: Profile.Host.ProfileManager for hosts and
      /// Profile.ProfileManager for clusters. Swapping them will not compile.
      /// </summary>
      protected global::Vmomi.Profile.Host.ProfileManager mHostProfileManager;
      protected global::Vmomi.Profile.ProfileManager mClusterProfileManager;
      protected global::Vmomi.Profile.ComplianceManager mComplianceManager;
      protected global::Vmomi.StorageResourceManager mStorageResourceManager;
      protected global::Vmomi.Vm.Check.ProvisioningChecker mVmProvisioningChecker;
      protected global::Vmomi.Vm.Check.CompatibilityChecker mVmCompatibilityChecker;
      protected global::Vmomi.VirtualDiskManager mVirtualDiskManager;
      protected global::Vmomi.LocalizationManager mLocalizationManager;
      /// <summary>
      /// RootFolder carries no OptionalAttribute, unlike most members below. It still starts null
      /// and its setter accepts null without a check.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("rootFolder")]
      public global::Vmomi.Folder RootFolder {
         get { return this.mRootFolder; }
         set { this.mRootFolder = value; }
      }
      /// <summary>
      /// PropertyCollector also lacks OptionalAttribute; like RootFolder it is a straight
      /// pass-through to its field.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("propertyCollector")]
      public global::Vmomi.Core.PropertyCollector PropertyCollector {
         get { return this.mPropertyCollector; }
         set { this.mPropertyCollector = value; }
      }
      /// <summary>
      /// ViewManager is the first member marked optional. Since its field starts null, callers
      /// should test it before use.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("viewManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.View.ViewManager ViewManager {
         get { return this.mViewManager; }
         set { this.mViewManager = value; }
      }
      /// <summary>
      /// About has no OptionalAttribute; it and the two members above are the only ones left
      /// unmarked.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("about")]
      public global::Vmomi.AboutInfo About {
         get { return this.mAbout; }
         set { this.mAbout = value; }
      }
      /// <summary>
      /// The property is named Setting and its FilteredAs string is 'setting', but it holds an
      /// Option.OptionManager.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("setting")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.OptionManager Setting {
         get { return this.mSetting; }
         set { this.mSetting = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("userDirectory")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.UserDirectory UserDirectory {
         get { return this.mUserDirectory; }
         set { this.mUserDirectory = value; }
      }
      /// <summary>
      /// SessionManager is marked optional here, so code that reaches it through this object should
      /// expect null.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("sessionManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.SessionManager SessionManager {
         get { return this.mSessionManager; }
         set { this.mSessionManager = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("authorizationManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.AuthorizationManager AuthorizationManager {
         get { return this.mAuthorizationManager; }
         set { this.mAuthorizationManager = value; }
      }
      /// <summary>
      /// PerfManager keeps the short name in both the property and the FilteredAs string, while the
      /// type is PerformanceManager.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("perfManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.PerformanceManager PerfManager {
         get { return this.mPerfManager; }
         set { this.mPerfManager = value; }
      }
      /// <summary>
      /// Holds a Scheduler.ScheduledTaskManager, in the same namespace as ScheduledTaskSpec.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("scheduledTaskManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Scheduler.ScheduledTaskManager ScheduledTaskManager {
         get { return this.mScheduledTaskManager; }
         set { this.mScheduledTaskManager = value; }
      }
      /// <summary>
      /// AlarmManager and EventManager each come from their own namespace, Alarm and Event, unlike
      /// TaskManager, which sits directly in Vmomi.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("alarmManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Alarm.AlarmManager AlarmManager {
         get { return this.mAlarmManager; }
         set { this.mAlarmManager = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("eventManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Event.EventManager EventManager {
         get { return this.mEventManager; }
         set { this.mEventManager = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("taskManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.TaskManager TaskManager {
         get { return this.mTaskManager; }
         set { this.mTaskManager = value; }
      }
      /// <summary>
      /// Like every optional member here, ExtensionManager is only what the last setter stored, or
      /// null if none ran.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("extensionManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ExtensionManager ExtensionManager {
         get { return this.mExtensionManager; }
         set { this.mExtensionManager = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("customizationSpecManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.CustomizationSpecManager CustomizationSpecManager {
         get { return this.mCustomizationSpecManager; }
         set { this.mCustomizationSpecManager = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("customFieldsManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.CustomFieldsManager CustomFieldsManager {
         get { return this.mCustomFieldsManager; }
         set { this.mCustomFieldsManager = value; }
      }
      /// <summary>
      /// The FilteredAs name 'accountManager' matches the property, not the LocalAccountManager
      /// type.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("accountManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.LocalAccountManager AccountManager {
         get { return this.mAccountManager; }
         set { this.mAccountManager = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("diagnosticManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.DiagnosticManager DiagnosticManager {
         get { return this.mDiagnosticManager; }
         set { this.mDiagnosticManager = value; }
      }
      /// <summary>
      /// LicenseManager, FileManager and OvfManager follow the same unchecked get and set pattern
      /// with an optional marker.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("licenseManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.LicenseManager LicenseManager {
         get { return this.mLicenseManager; }
         set { this.mLicenseManager = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("fileManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.FileManager FileManager {
         get { return this.mFileManager; }
         set { this.mFileManager = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ovfManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.OvfManager OvfManager {
         get { return this.mOvfManager; }
         set { this.mOvfManager = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipPoolManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.IpPoolManager IpPoolManager {
         get { return this.mIpPoolManager; }
         set { this.mIpPoolManager = value; }
      }
      /// <summary>
      /// The short property name DvSwitchManager and its FilteredAs string 'dvSwitchManager' stand
      /// for the Dvs.DistributedVirtualSwitchManager type.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("dvSwitchManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Dvs.DistributedVirtualSwitchManager DvSwitchManager {
         get { return this.mDvSwitchManager; }
         set { this.mDvSwitchManager = value; }
      }
      /// <summary>
      /// HostProfileManager and ClusterProfileManager have the same type name in different
      /// namespaces, so a using directive alone can make them ambiguous.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("hostProfileManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Profile.Host.ProfileManager HostProfileManager {
         get { return this.mHostProfileManager; }
         set { this.mHostProfileManager = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("clusterProfileManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Profile.ProfileManager ClusterProfileManager {
         get { return this.mClusterProfileManager; }
         set { this.mClusterProfileManager = value; }
      }
      /// <summary>
      /// ComplianceManager shares the Profile namespace with the cluster profile manager.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("complianceManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Profile.ComplianceManager ComplianceManager {
         get { return this.mComplianceManager; }
         set { this.mComplianceManager = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("storageResourceManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.StorageResourceManager StorageResourceManager {
         get { return this.mStorageResourceManager; }
         set { this.mStorageResourceManager = value; }
      }
      /// <summary>
      /// Both checkers come from Vm.Check, and the property names add a Vm prefix that the type
      /// names lack.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("vmProvisioningChecker")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Check.ProvisioningChecker VmProvisioningChecker {
         get { return this.mVmProvisioningChecker; }
         set { this.mVmProvisioningChecker = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmCompatibilityChecker")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Check.CompatibilityChecker VmCompatibilityChecker {
         get { return this.mVmCompatibilityChecker; }
         set { this.mVmCompatibilityChecker = value; }
      }
      /// <summary>
      /// VirtualDiskManager is a direct pass-through with no validation; assigning null clears it.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("virtualDiskManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VirtualDiskManager VirtualDiskManager {
         get { return this.mVirtualDiskManager; }
         set { this.mVirtualDiskManager = value; }
      }
      /// <summary>
      /// LocalizationManager is the last member and is optional like the rest after ViewManager.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("localizationManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.LocalizationManager LocalizationManager {
         get { return this.mLocalizationManager; }
         set { this.mLocalizationManager = value; }
      }
   }
}
