// Stand-in for the management server (see Program.cs): a host profile's policies. A profile made
// from a host takes the host's date and time settings (its date and time system's information) as
// the policies of a dateTime profile, one a setting (sDateTimePolicies); the data file describes
// the profiles and policies (profileMetadata, policyMetadata). A host complies when its settings
// are the profile's; executing the profile for a host gives the date and time configuration it
// asks, which applying (to a host in maintenance mode) sets through the host's date and time
// system. A profile's description holds a line a policy, its label and value. A host's answer file
// holds what its profile asks (none of these policies asks for input), so it is valid where a
// profile applies to the host; each host's file is kept as the client updates it (from its answers
// or from a file it exported) and exported as the data file writes it.
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeVia;
using Vmomi;
using Vmomi.Profile;

namespace ServerStandIn {
   internal partial class Methods {
      /// <summary>
      /// The answer file of each host that has one.
      /// </summary>
      private readonly Dictionary<ManagedObject, object> mAnswerFiles = new Dictionary<ManagedObject, object>();

      /// <summary>
      /// The date and time policies: the policy, its option, its parameter, and the setting's path
      /// in the host's date and time information and in a date and time configuration.
      /// </summary>
      private static readonly string[][] sDateTimePolicies = {
         new[] { "NtpServerPolicy", "FixedNtpServers", "server", "ntpConfig.server", "ntpConfig.server" },
         new[] { "TimeZonePolicy", "FixedTimeZone", "timeZone", "timeZone.key", "timeZone" } };

      private void DefineProfilePolicies() {
         On("Profile.Host.ProfileManager.QueryProfileMetadata", c => Store.Items(mStore.ReadData("profileMetadata", typeof(ProfileMetadataArray))));
         On("Profile.ProfileManager.QueryPolicyMetadata", c => Store.Items(mStore.ReadData("policyMetadata", typeof(PolicyMetadataArray)))
            .Where(m => Store.Items(c["policyName"]).Count == 0 || Store.Items(c["policyName"]).Contains(Data.Get(m, "id.key"))).ToList());
         On("Profile.Host.ProfileManager.QueryAnswerFileStatus", c => AnswerFileStatus(c["host"]));
         On("Profile.Host.ProfileManager.CheckAnswerFileStatus", c => Data.ToArray(typeof(Vmomi.Profile.Host.AnswerFileStatusResultArray),
            AnswerFileStatus(c["host"])));
         On("Profile.Host.ProfileManager.UpdateAnswerFile", c => { mAnswerFiles[c.Arg<ManagedObject>("host")] = AnswerFileOf(c["configSpec"]); });
         On("Profile.Host.ProfileManager.ExportAnswerFile", c => {
            object file;
            mAnswerFiles.TryGetValue(c.Arg<ManagedObject>("host"), out file);
            return SpecXml("answerFile", file ?? Data.New(typeof(Vmomi.Profile.Host.AnswerFile)), typeof(Vmomi.Profile.Host.AnswerFile))
               .ToString(System.Xml.Linq.SaveOptions.DisableFormatting);
         });
         On("Profile.Host.HostProfile.Execute", c => Data.New(typeof(Vmomi.Profile.Host.ExecuteResult), "status", "success",
            "configSpec", Data.New(typeof(Vmomi.Host.ConfigSpec), "datetimeConfig", DateTimeConfigOf(c.Target))));
         On("Profile.Host.ProfileManager.GenerateConfigTaskList", c => Data.New(typeof(Vmomi.Profile.Host.ProfileManager.ConfigTaskList),
            "taskDescription", DateTimeChanges(c.Arg<ManagedObject>("host"), Data.Get(c["configSpec"], "datetimeConfig"))
               .Select(m => Data.New(typeof(LocalizableMessage), "key", "profile.dateTime.set", "message", m)).ToList()));
         On("Profile.Host.ProfileManager.ApplyHostConfiguration", c => {
            ManagedObject host = c.Arg<ManagedObject>("host");
            if (!true.Equals(mStore.Get(host, "runtime.inMaintenanceMode"))) {
               throw Fault<Vmomi.Fault.InvalidState>("The host must be in maintenance mode to apply a profile");
            }
            object config = Data.Get(c["configSpec"], "datetimeConfig");
            if (config != null) {
               mHandlers["Host.DateTimeSystem.UpdateConfig"](new Call { Session = c.Session, Target = DateTimeSystemOf(host),
                  Operation = "UpdateDateTimeConfig", Method = typeof(Vmomi.Host.DateTimeSystem).GetMethod("UpdateConfig",
                     new[] { typeof(Vmomi.Host.DateTimeConfig) }), Args = new[] { config } });
            }
         });
      }

      private ManagedObject DateTimeSystemOf(ManagedObject host) {
         return mStore.Get(host, "configManager.dateTimeSystem") as ManagedObject;
      }

      /// <summary>
      /// The answer file a spec gives: its answers, or the file it holds as exported (a text that
      /// is not XML, or whose root is not an answer file, is refused).
      /// </summary>
      private object AnswerFileOf(object spec) {
         string exported = Data.Get(spec, "answerFileConfigString") as string;
         if (exported == null) {
            return Data.New(typeof(Vmomi.Profile.Host.AnswerFile), "userInput", Data.Copy(Data.Get(spec, "userInput")));
         }
         try {
            System.Xml.Linq.XElement root = System.Xml.Linq.XElement.Parse(exported);
            if (root.Name != "answerFile") {
               throw new FormatException("its root is " + root.Name + ", not answerFile");
            }
            return mStore.ReadValue(root, typeof(Vmomi.Profile.Host.AnswerFile));
         } catch (Exception e) when (e is System.Xml.XmlException || e is FormatException || e is InvalidCastException) {
            throw Fault<Vmomi.Fault.InvalidArgument>("The text is not an exported answer file: " + e.Message,
               "invalidProperty", "answerFileConfigString");
         }
      }

      /// <summary>
      /// A host profile's settings, from the host's configuration: the date and time profile.
      /// </summary>
      private object HostApplyProfileOf(ManagedObject host) {
         object info = mStore.Get(DateTimeSystemOf(host), "dateTimeInfo");
         List<object> policies = sDateTimePolicies.Select(p => Data.New(typeof(Policy), "id", p[0], "policyOption",
            Data.New(typeof(PolicyOption), "id", p[1], "parameter", new List<object> {
               Data.New(typeof(KeyAnyValue), "key", p[2], "value", Data.Copy(Data.Get(info, p[3]))) }))).ToList();
         object dateTime = Data.New(typeof(ApplyProfile), "enabled", true, "profileTypeName", "dateTime", "policy", policies);
         return Data.New(typeof(Vmomi.Profile.Host.HostApplyProfile), "enabled", true, "property", new List<object> {
            Data.New(typeof(ApplyProfileProperty), "propertyName", "dateTime", "profile", new List<object> { dateTime }) });
      }

      /// <summary>
      /// A profile's description: a section for each profile of its settings, titled as the data
      /// file describes that profile, with a line a policy: the policy's label and its value.
      /// </summary>
      private object ProfileDescription(ManagedObject profile) {
         List<object> profiles = Store.Items(mStore.ReadData("profileMetadata", typeof(ProfileMetadataArray)));
         List<object> policies = Store.Items(mStore.ReadData("policyMetadata", typeof(PolicyMetadataArray)));
         List<object> sections = new List<object>();
         foreach (object applied in Store.Items(mStore.Get(profile, "config.applyProfile.property")).SelectMany(p => Store.Items(Data.Get(p, "profile")))) {
            string type = (string)Data.Get(applied, "profileTypeName");
            object about = profiles.FirstOrDefault(m => (string)Data.Get(m, "profileTypeName") == type);
            List<object> lines = new List<object>();
            foreach (object policy in Store.Items(Data.Get(applied, "policy"))) {
               string id = (string)Data.Get(policy, "id");
               object label = Data.Get(policies.FirstOrDefault(m => (string)Data.Get(m, "id.key") == id), "id.label") ?? id;
               string value = string.Join(", ", Store.Items(Data.Get(policy, "policyOption.parameter")).Select(k => Text(Data.Get(k, "value"))));
               lines.Add(Data.New(typeof(LocalizableMessage), "key", "profile.policy." + id, "message", label + ": " + value));
            }
            sections.Add(Data.New(typeof(Vmomi.Profile.Profile.Description.Section), "description", Data.Copy(Data.Get(about, "description"))
               ?? Data.New(typeof(ExtendedElementDescription), "key", type, "label", type, "summary", type), "message", lines));
         }
         return Data.New(typeof(Vmomi.Profile.Profile.Description), "section", sections);
      }

      /// <summary>
      /// The parameter value of each of the profile's date and time policies, by policy.
      /// </summary>
      private Dictionary<string[], object> DateTimeValues(ManagedObject profile) {
         Dictionary<string[], object> values = new Dictionary<string[], object>();
         foreach (object property in Store.Items(mStore.Get(profile, "config.applyProfile.property"))
               .Where(p => (string)Data.Get(p, "propertyName") == "dateTime")) {
            foreach (object policy in Store.Items(Data.Get(property, "profile")).SelectMany(p => Store.Items(Data.Get(p, "policy")))) {
               string[] known = sDateTimePolicies.FirstOrDefault(p => p[0] == (string)Data.Get(policy, "id"));
               object parameter = Store.Items(Data.Get(policy, "policyOption.parameter")).FirstOrDefault(
                  k => known != null && (string)Data.Get(k, "key") == known[2]);
               if (parameter != null) {
                  values[known] = Data.Get(parameter, "value");
               }
            }
         }
         return values;
      }

      /// <summary>
      /// The date and time configuration the profile asks of a host.
      /// </summary>
      private object DateTimeConfigOf(ManagedObject profile) {
         object config = Data.New(typeof(Vmomi.Host.DateTimeConfig), "ntpConfig", Data.New(typeof(Vmomi.Host.NtpConfig)));
         foreach (KeyValuePair<string[], object> v in DateTimeValues(profile)) {
            int dot = v.Key[4].LastIndexOf('.');
            Data.Set(dot < 0 ? config : Data.Get(config, v.Key[4].Substring(0, dot)), v.Key[4].Substring(dot + 1), Data.Copy(v.Value));
         }
         return config;
      }

      /// <summary>
      /// What the configuration changes on the host: a line a setting that differs.
      /// </summary>
      private List<string> DateTimeChanges(ManagedObject host, object config) {
         object info = mStore.Get(DateTimeSystemOf(host), "dateTimeInfo");
         return sDateTimePolicies.Where(p => config != null && Data.Get(config, p[4]) != null
               && Text(Data.Get(config, p[4])) != Text(Data.Get(info, p[3])))
            .Select(p => "Set " + p[2] + " to " + Text(Data.Get(config, p[4]))).ToList();
      }

      /// <summary>
      /// Where the host's settings are not the profile's: a line a setting.
      /// </summary>
      private List<string> DateTimeFailures(ManagedObject profile, ManagedObject host) {
         object info = mStore.Get(DateTimeSystemOf(host), "dateTimeInfo");
         return DateTimeValues(profile).Where(v => Text(v.Value) != Text(Data.Get(info, v.Key[3])))
            .Select(v => "The host's " + v.Key[2] + " is " + Text(Data.Get(info, v.Key[3])) + ", not " + Text(v.Value)).ToList();
      }

      private static string Text(object value) {
         return value is string || value == null ? (string)value : string.Join(",", Store.Items(value));
      }

      /// <summary>
      /// The answer file status of each host: valid where a host profile applies to the host (the
      /// host's own or its cluster's), else unknown.
      /// </summary>
      private List<object> AnswerFileStatus(object hosts) {
         return Store.Items(hosts).Cast<ManagedObject>().Select(h => Data.New(typeof(Vmomi.Profile.Host.AnswerFileStatusResult),
            "checkedTime", DateTime.UtcNow, "host", h, "status", ProfilesOf(h).Any(p => p is Vmomi.Profile.Host.HostProfile) ? "valid" : "unknown")).ToList();
      }

      /// <summary>
      /// The profiles attached to the entity, and for a host those attached to its cluster.
      /// </summary>
      private List<ManagedObject> ProfilesOf(ManagedObject entity) {
         object cluster = entity is HostSystem ? mStore.Get(entity, "parent") as ClusterComputeResource : null;
         return mStore.Objects.Where(p => p is Vmomi.Profile.Profile && Store.Items(mStore.Get(p, "entity"))
            .Any(e => e == entity || e == cluster)).ToList();
      }
   }
}
