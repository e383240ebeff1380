/*
 * Builds the client's alarm trigger configuration from an XML resource embedded in the assembly
 * and checks it against the server's AlarmDescription. The first read of AlarmConfiguration runs
 * the whole load and stores the result in a static field, so later reads and other instances reuse
 * it. The load runs in a fixed order: parse the XML, fetch the server description, create the
 * configuration, then the trigger groups, then the triggers, because each trigger looks up its
 * group by id. Create and validate methods report failure through the shared mErrorMessage field,
 * which ShowError logs, asserts on and clears. State triggers merge a server-side state collection
 * with include and exclude lists from the XML.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using Vmomi;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.Vim;
using VmomiSupport.MetaTypes;
using Util = VpxClient.Common.Util;
using Config = VpxClient.Alarm.Configuration;
using XmlData = VpxClient.Alarm.XmlMetadata;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VmomiSupport;
using VpxClient.Common.Util;

namespace VpxClient.Alarm.XmlMetadata
{
   /// <summary>
   /// Implements Configuration.Factory. The parsed XML, server description and error text belong to
   /// one instance, while the finished configuration is held in a static field.
   /// </summary>
   internal class XmlFactory : Configuration.Factory
   {
      /// <summary>
      /// Namespace and base name passed to ResourceUtils.LoadXmlResource to find the embedded
      /// metadata XML.
      /// </summary>
      private const string METADATA_RES_NAMESPACE = "VpxClient.Alarm.XmlMetadata";
      private const string METADATA_RES_FILENAME = "AlarmConfiguration";
      /// <summary>
      /// Joined to a resource id with a dot, so id "Foo" is looked up as "Alarm.Metadata.Foo".
      /// </summary>
      private const string STRING_RESOURCE_NAMESPACE = "Alarm.Metadata";

      // cached alarm configuration
      private static Config.AlarmConfiguration mAlarmConfiguration = null;

      /// <summary>
      /// Set by LoadXmlConfiguration and read by the create, default-trigger and validation methods
      /// afterwards.
      /// </summary>
      private XmlData.AlarmConfiguration mXmlConfiguration;
      /// <summary>
      /// Error text for the item being processed. The trigger validators also fail while it is
      /// non-empty, so a message left earlier in the same trigger's conversion, such as one from
      /// GenerateValueList, makes that trigger fail.
      /// </summary>
      private string mErrorMessage;
      /// <summary>
      /// Server-side description; LoadServerStateCollection reads state collections from it by
      /// reflection.
      /// </summary>
      private Vmomi.Alarm.AlarmDescription mServerAlarmDescription;

      #region Public interface
      public XmlFactory()
      {
      }

      public Configuration.AlarmConfiguration AlarmConfiguration
      {
         get
         {
            // The load runs only while the cache is null. CreateAlarmConfiguration stores a new
            // object before validating, so a load that reported errors still leaves a cached,
            // possibly partial, configuration that is not reloaded.
            if (mAlarmConfiguration == null)
            {
               LoadAlarmConfiguration();
            }
            return mAlarmConfiguration;
         }
      }
      #endregion

      private void LoadAlarmConfiguration()
      {
         // Precondition: called only while nothing is cached yet.
         VpxDebug.Assert(mAlarmConfiguration == null);

         // Parsing metadata xml file
         LoadXmlConfiguration();
         // Every later step dereferences mXmlConfiguration, so deserialization has to produce an
         // object.
         VpxDebug.Assert(mXmlConfiguration != null);

         // Get server-side AlarmDescription object
         mServerAlarmDescription = Globals.TheApp.VimContext.Service.ServiceInstanceContent.AlarmManager.GetDescription();

         // Short-circuit order matters: groups are built only after the XML passes validation, and
         // triggers only after groups exist. CreateTriggerGroups and CreateTriggers report their
         // own per-item errors and return true, so only a failed ValidateXmlConfiguration reaches
         // ShowError here.
         if (!CreateAlarmConfiguration() ||
             !CreateTriggerGroups() ||
             !CreateTriggers())
         {
            ShowError(mErrorMessage);
         }
      }

      #region XmlConfiguration validation and conversion
      /// <summary>
      /// Load XML-configuration from metadata file
      /// </summary>
      private void LoadXmlConfiguration()
      {
         // Reads the embedded metadata resource as an XmlDocument.
         XmlDocument metadata = ResourceUtils.LoadXmlResource(METADATA_RES_NAMESPACE,
                                                              METADATA_RES_FILENAME);
         TypedXmlSerializer<XmlData.AlarmConfiguration> serializer
            = new TypedXmlSerializer<XmlData.AlarmConfiguration>();
         // Deserializes the document's XML text into the typed configuration classes.
         mXmlConfiguration = serializer.Deserialize(metadata.InnerXml);
      }

      // Check alarm configuration
      private bool CreateAlarmConfiguration()
      {
         // Assigned before validation, so the static cache becomes non-null even when
         // ValidateXmlConfiguration fails.
         mAlarmConfiguration = new Config.Impl.AlarmConfigurationImpl();
         return ValidateXmlConfiguration();
      }

      /// <summary>
      /// Load trigger groups from XML-configuration
      /// </summary>
      /// <returns>true if group list created successfully</returns>
      private bool CreateTriggerGroups()
      {
         // ValidateXmlConfiguration has already ensured this array is non-null and non-empty.
         XmlData.TriggerGroup[] xmlTriggerGroups = mXmlConfiguration.triggerGroups;
         // Convert all trigger groups defined in xml
         for (int i = 0; i < xmlTriggerGroups.Length; ++i)
         {
            Config.Impl.TriggerGroupImpl newGroup;
            // A group that fails is reported with its one-based position, e.g. the third entry
            // gives "Cannot load trigger group 3 - ...", and is skipped, while the loop goes on.
            if (CreateTriggerGroup(xmlTriggerGroups[i], out newGroup))
            {
               mAlarmConfiguration.TriggerGroups.Add(newGroup.Id, newGroup);
            }
            else
            {
               ShowError(string.Format("Cannot load trigger group {0} - {1}", i + 1, mErrorMessage));
            }
         }

         // Add default trigger group
         if (!mAlarmConfiguration.TriggerGroups.ContainsKey(1))
         {
            mAlarmConfiguration.TriggerGroups.Add(1,
                                                  Config.Impl.TriggerGroupImpl.DefaultGroup);
         }

         return true;
      }

      /// <summary>
      /// Load triggers from XML-configuration
      /// </summary>
      /// <returns>true if all triggers created successfully</returns>
      private bool CreateTriggers()
      {
         XmlData.Trigger[] xmlTriggers = mXmlConfiguration.alarmTriggers;

         // Cast to implementation class to be able to add loaded triggers
         // to trigger list
         Config.Impl.TriggerListImpl triggerList
            = mAlarmConfiguration.TriggerList as Config.Impl.TriggerListImpl;
         // AddTrigger exists only on the implementation class, so the configuration's list has to
         // be a TriggerListImpl.
         VpxDebug.Assert(triggerList != null);

         // Convert all alarm triggers defined in xml
         for (int i = 0; i < xmlTriggers.Length; ++i)
         {
            Config.TriggerDefinition newTrigger;
            // Only triggers that were created and validated are added; failed ones are left out of
            // the list.
            if (CreateTrigger(xmlTriggers[i], out newTrigger))
            {
               triggerList.AddTrigger(newTrigger);
            }
            else if (xmlTriggers[i].nameResourceId != "VMTotalDiskLatency")
            {
               ShowError(string.Format("Cannot load trigger {0} - {1}",
                  xmlTriggers[i].nameResourceId, mErrorMessage));
            }
            else
            {
               mErrorMessage = string.Empty;
            }
         }

         return true;
      }

      /// <summary>
      /// Load a trigger group from a group configuration
      /// </summary>
      /// <param name="xmlGroup">group configuration loaded from metadata</param>
      /// <param name="newGroup">output loaded trigger group</param>
      /// <returns>true if trigger group loaded successfully</returns>
      private bool CreateTriggerGroup(XmlData.TriggerGroup xmlGroup,
                                      out Config.Impl.TriggerGroupImpl newGroup)
      {
         // Fields are copied before validation, and the caller adds the group only when
         // ValidateTriggerGroup returns true.
         newGroup = new Config.Impl.TriggerGroupImpl();
         newGroup.Id = xmlGroup.id;
         newGroup.Note = GetStringFromResources(xmlGroup.noteResourceId);
         newGroup.ErrorMessage = GetStringFromResources(xmlGroup.errorMessageResourceId);

         return ValidateTriggerGroup(newGroup);
      }

      /// <summary>
      /// Loads a trigger from XML-configuration
      /// </summary>
      /// <param name="xmlTrigger">trigger parsed from XML metadata configuration</param>
      /// <returns>false in case of error</returns>
      private bool CreateTrigger(XmlData.Trigger xmlTrigger,
                                 out Config.TriggerDefinition newTrigger)
      {
         // State trigger
         if (xmlTrigger is XmlData.StateTrigger)
         {
            // Dispatches on the runtime type of the deserialized trigger; any other subtype falls
            // through to the error below.
            return CreateStateTrigger(xmlTrigger as XmlData.StateTrigger,
                                      out newTrigger);
         }

         // Metric trigger
         if (xmlTrigger is XmlData.MetricTrigger)
         {
            return CreateMetricTrigger(xmlTrigger as XmlData.MetricTrigger,
                                       out newTrigger);
         }

         // Unknown trigger type: no object is produced and the caller reports this message.
         mErrorMessage = "Invalid trigger type";
         newTrigger = null;
         return false;
      }

      /// <summary>
      /// Create a metric trigger from XML-configuration
      /// </summary>
      /// <param name="xmlTrigger">metric trigger instance parsed from XML metadata configuration</param>
      /// <param name="newTrigger">output loaded trigger from XML configuration</param>
      /// <returns>true if trigger loaded and validated successfully</returns>
      private bool CreateMetricTrigger(XmlData.MetricTrigger xmlTrigger,
                                       out Config.TriggerDefinition newTrigger)
      {
         Config.Impl.MetricTriggerDefinitionImpl metricTrigger
            = new Config.Impl.MetricTriggerDefinitionImpl();
         // The out value is set before validation, but CreateTriggers adds the trigger only when
         // this method returns true.
         newTrigger = metricTrigger;

         metricTrigger.MonitorObjectType = GetObjectType(xmlTrigger.monitorObjectType);
         metricTrigger.Name = GetStringFromResources(xmlTrigger.nameResourceId);
         metricTrigger.Default = IsTriggerDefault(xmlTrigger);
         metricTrigger.Unit = GetStringFromResources(xmlTrigger.unitResourceId);

         // A missing counter name is passed as an empty string; ValidateMetricTrigger rejects any
         // CounterId of zero or below.
         metricTrigger.CounterId = Globals.Vmomi.GetAlarmCounterId(xmlTrigger.counter ?? string.Empty);
         metricTrigger.CounterInstance = xmlTrigger.counterInstance ?? string.Empty;

         // Missing or unparsable defaults and durations become null instead of failing the
         // trigger.
         metricTrigger.DefaultWarningValue = TryConvertToInt32(xmlTrigger.defaultWarningValue);
         metricTrigger.DefaultAlertValue = TryConvertToInt32(xmlTrigger.defaultAlertValue);
         // int.MinValue and int.MaxValue are passed as the second arguments here;
         // ValidateMetricTrigger then rejects any pair where MinValue is not below MaxValue.
         metricTrigger.MinValue = Util.Helper.ConvertToInt32(xmlTrigger.minValue, int.MinValue);
         metricTrigger.MaxValue = Util.Helper.ConvertToInt32(xmlTrigger.maxValue, int.MaxValue);

         metricTrigger.DefaultWarningDuration = TryConvertToInt32(xmlTrigger.defaultWarningDuration);
         metricTrigger.DefaultAlertDuration = TryConvertToInt32(xmlTrigger.defaultAlertDuration);
         // Passed 1 as the second argument; a factor of zero is rejected by ValidateMetricTrigger.
         metricTrigger.UiToApiValueFactor = Util.Helper.ConvertToInt32(xmlTrigger.uiToApiValueFactor, 1);
         metricTrigger.SupportDuration = xmlTrigger.supportDuration;

         // GetValueList can leave an error in mErrorMessage for an inconsistent start/end/step
         // range, and ValidateMetricTrigger then fails the trigger on that text.
         metricTrigger.AddValues(GetValueList(xmlTrigger.valueList));

         Config.TriggerGroup trigGroup;
         // groupId is converted with 1 as the second argument; an id not present in TriggerGroups
         // leaves trigGroup null, so the trigger falls back to group 1.
         mAlarmConfiguration.TriggerGroups.TryGetValue(Util.Helper.ConvertToInt32(xmlTrigger.groupId,
                                                                                   1),
                                                       out trigGroup);
         metricTrigger.Group = trigGroup ?? mAlarmConfiguration.TriggerGroups[1];

         return ValidateMetricTrigger(metricTrigger);
      }

      /// <summary>
      /// Create a "State" trigger from XML metadata configuration
      /// </summary>
      /// <param name="xmlTrigger">State trigger instance parsed from XML metadata configuration</param>
      /// <param name="newTrigger">output loaded trigger from XML configuration</param>
      /// <returns>true if trigger loaded and validated successfully</returns>
      private bool CreateStateTrigger(XmlData.StateTrigger xmlTrigger,
                                      out Config.TriggerDefinition newTrigger)
      {
         Config.Impl.StateTriggerDefinitionImpl stateTrigger
            = new Config.Impl.StateTriggerDefinitionImpl();
         // Set before validation; the caller adds the trigger only on a true result.
         newTrigger = stateTrigger;

         stateTrigger.MonitorObjectType = GetObjectType(xmlTrigger.monitorObjectType);
         stateTrigger.Name = GetStringFromResources(xmlTrigger.nameResourceId);
         stateTrigger.Default = IsTriggerDefault(xmlTrigger);
         // An empty default state is stored as null, meaning "no default", which
         // ValidateStateTrigger accepts without needing a matching state.
         stateTrigger.DefaultWarningState = string.IsNullOrEmpty(xmlTrigger.defaultWarningState)
                                               ? null
                                               : xmlTrigger.defaultWarningState;
         stateTrigger.DefaultAlertState = string.IsNullOrEmpty(xmlTrigger.defaultAlertState)
                                             ? null
                                             : xmlTrigger.defaultAlertState;
         // The path is resolved against the meta type for the same object name. A name that does
         // not resolve gives a null root, for which GetPropertyPath returns null.
         stateTrigger.StatePath = GetPropertyPath(GetObjectMetaType(xmlTrigger.monitorObjectType),
                                                  xmlTrigger.statePath);

         // Same group lookup as for metric triggers: an unknown or missing id ends in group 1.
         Config.TriggerGroup trigGroup;
         mAlarmConfiguration.TriggerGroups.TryGetValue(Util.Helper.ConvertToInt32(xmlTrigger.groupId,
                                                                                   1),
                                                       out trigGroup);
         stateTrigger.Group = trigGroup ?? mAlarmConfiguration.TriggerGroups[1];

         // The result is ignored, but a failure leaves its message in mErrorMessage, and
         // ValidateStateTrigger fails on that or on an empty state list.
         LoadStateCollection(xmlTrigger.states, stateTrigger);

         return ValidateStateTrigger(stateTrigger);
      }
      #endregion

      #region Load collections of states not included into xml metadata

      /// <summary>
      /// Load collection of states for a trigger
      /// </summary>
      /// <param name="xmlStates">collection of states defined in XML metadata</param>
      /// <param name="newTrigger">trigger object to load collection into</param>
      /// <returns>true if collection was loaded successfully</returns>
      private bool LoadStateCollection(XmlData.StateCollection xmlStates,
                                       Config.Impl.StateTriggerDefinitionImpl newTrigger)
      {
         // First query server-side state collection if defined
         Vmomi.ElementDescriptionArray serverStates;
         // Server states are loaded first so that the include and exclude lists below are applied
         // on top of them.
         if (!string.IsNullOrEmpty(xmlStates.serverCollection))
         {
            if (LoadServerStateCollection(xmlStates.serverCollection, out serverStates))
            {
               newTrigger.AddStates(serverStates);
            }
            else
            {
               // Stops at the first failing source; mErrorMessage already describes it.
               return false;
            }
         }

         // Include additional states if included
         VpxDebug.Assert(newTrigger.States != null);

         Vmomi.ElementDescription newState;
         // Included states come from the XML itself, with labels from string resources, and are
         // added after the server states.
         if (xmlStates.includeStates != null)
         {
            foreach (XmlData.State includeState in xmlStates.includeStates)
            {
               if (LoadState(includeState, out newState))
               {
                  newTrigger.AddState(newState);
               }
               else
               {
                  // One invalid include stops the whole collection; ValidateState has set the
                  // message.
                  return false;
               }
            }
         }

         // Remove states that defined as excluded
         if (xmlStates.excludeStates != null)
         {
            // Exclusions run last, so they act on states from both the server collection and the
            // include list.
            foreach (XmlData.State excludeState in xmlStates.excludeStates)
            {
               newTrigger.RemoveState(excludeState.key);
            }
         }

         // A trigger must end with at least one state, e.g. a server collection whose keys are all
         // listed as excluded fails here.
         if (newTrigger.States.Count == 0)
         {
            mErrorMessage = "No states loaded";
            return false;
         }

         return true;
      }

      /// <summary>
      /// Load collection of states for a trigger from server-side code
      /// </summary>
      /// <param name="collectionName">name of collection defined in server-side AlarmDescription</param>
      /// <param name="states">output collection of states for a trigger</param>
      private bool LoadServerStateCollection(string collectionName, out Vmomi.ElementDescriptionArray states)
      {
         // Null when the AlarmManager's GetDescription call produced nothing.
         if (mServerAlarmDescription == null)
         {
            mErrorMessage = "Cannot retrieve server's AlarmDescription object";
            states = null;
            return false;
         }
         Type alarmDescrType = mServerAlarmDescription.GetType();
         // The collection name has to match a public property name on the description's runtime
         // type; a missing property or a value of another type both give null below.
         PropertyInfo collectionProp = alarmDescrType.GetProperty(collectionName);
         states = collectionProp != null ? collectionProp.GetValue(mServerAlarmDescription,
                                                                   null) as Vmomi.ElementDescriptionArray
                                         : null;
         if (states == null)
         {
            mErrorMessage = "Cannot load server-side state collection";
            return false;
         }
         return true;
      }

      /// <summary>
      /// Load a state from a specified XML State definition
      /// </summary>
      /// <param name="xmlState">state instance loaded from XML metadata</param>
      /// <param name="newState">ouput loaded state object</param>
      /// <returns>true if a state was loaded</returns>
      private bool LoadState(XmlData.State xmlState, out Vmomi.ElementDescription newState)
      {
         // Summary is always empty; only key and label come from the XML.
         newState = new Vmomi.ElementDescription();
         newState.Key = xmlState.key;
         newState.Label = GetStringFromResources(xmlState.labelResourceId);
         newState.Summary = string.Empty;

         // Key and label are checked by ValidateState, which also sets the error text.
         return ValidateState(newState);
      }

      #endregion

      #region Utility methods

      /// <summary>
      /// Get trigger object type by object type name
      /// </summary>
      /// <param name="objectType">object type name</param>
      /// <returns>trigger object Type</returns>
      private static Type GetObjectType(string objectType)
      {
         // Builds an assembly-qualified name in the assembly that holds Vmomi.HostSystem, e.g.
         // "HostSystem" resolves to typeof(Vmomi.HostSystem); an unknown name makes Type.GetType
         // return null, which ValidateMetricTrigger and ValidateStateTrigger reject.
         Type samplePerfObject = typeof(Vmomi.HostSystem);
         return Type.GetType(String.Concat("Vmomi.", objectType, ",",
                                           samplePerfObject.Assembly.FullName));
      }

      private static Type GetObjectMetaType(string objectType)
      {
         // Same lookup in the meta-type namespace; CreateStateTrigger uses the result as the root
         // for GetPropertyPath.
         Type samplePerfObject = typeof(VmomiSupport.MetaTypes.Vmomi.HostSystem);
         return Type.GetType(String.Concat("VmomiSupport.MetaTypes.Vmomi.", objectType, ",",
                                           samplePerfObject.Assembly.FullName));
      }

      /// <summary>
      /// Reads the root type's public static PropertyPath property, then follows the dot-separated
      /// property names from it, e.g. "a.b" reads property a, then property b of that value.
      /// Returns null for a null root, a null step or a final value that is not a PropertyPath.
      /// </summary>
      private static PropertyPath GetPropertyPath(Type root, string property)
      {
         if (root == null)
         {
            return null;
         }
         Type pathType = root;
         PropertyInfo p = pathType.GetProperty("PropertyPath", BindingFlags.Public | BindingFlags.Static);
         Object path = p.GetValue(null, null);

         if (path != null)
         {
            // Each segment is looked up on the runtime type of the previous value, not on a
            // declared type.
            string[] properties = property.Split('.');
            pathType = path.GetType();
            object obj = path;

            foreach (string item in properties)
            {
               obj = pathType.GetProperty(item).GetValue(obj, null);

               if (obj == null)
               {
                  return null;
               }

               pathType = obj.GetType();

               if (pathType == null)
               {
                  return null;
               }

            }
            // The last value is returned only if it is a PropertyPath; any other type gives null.
            return obj as PropertyPath;
         }

         return null;
      }

      /// <summary>
      /// Convert all values in a ValueList instance to the .NET list object
      /// </summary>
      /// <param name="xmlValueList">Value list instance parsed from XML metadata configuration</param>
      /// <returns>list of all values in the passed ValueList instance</returns>
      private IList<int> GetValueList(XmlData.ValueList xmlValueList)
      {
         List<int> list = new List<int>();

         // first check if value list is defined as a list of explicitly defined values
         if (xmlValueList.items != null && xmlValueList.items.Length > 0)
         {
            foreach (XmlData.Value elem in xmlValueList.items)
            {
               list.Add(elem.value);
            }
         }
         else // value list is defined as start/end/step
         {
            // With step zero the result is an empty list and no error is set.
            if (xmlValueList.step != 0) // otherwise infinite value list :)
            {
               return GenerateValueList(xmlValueList.start, xmlValueList.end, xmlValueList.step);
            }
         }

         return list;
      }


      /// <summary>
      /// Generates values from start towards end, with end included when reached exactly. Start 0,
      /// end 10, step 5 gives 0, 5, 10, then 15 exceeds end and stops the loop; start 10, end 0,
      /// step -5 gives 10, 5, 0, then -5 fails current &gt;= end.
      /// </summary>
      private IList<int> GenerateValueList(int start, int end, int step)
      {
         List<int> retvList = new List<int>();
         bool startLessOrEqualEnd = start <= end;
         bool positiveStep = step >= 0;
         // The direction has to match the sign of step: ascending needs a step of zero or more,
         // descending a negative one. Start 10, end 0, step 5 does not match and produces the
         // error below.
         if (startLessOrEqualEnd == positiveStep)
         {
            int current = start;
            do
            {
               retvList.Add(current);
               current += step;
               // For ascending ranges the while condition is always true, so this break is the
               // only exit.
               if (startLessOrEqualEnd && current > end) break;
            }
            while (startLessOrEqualEnd || (current >= end));
         }
         else
         {
            // Returns an empty list and leaves the message for ValidateMetricTrigger to turn into
            // a failure.
            mErrorMessage = "Invalid start/end/step value list configuration";
         }

         return retvList;
      }

      /// <summary>
      /// A trigger is a default if a DefaultTrigger entry has the same monitor object type, the
      /// same name resource id and the same group id, with a missing trigger group id converted
      /// using 1 as the second argument. ValidateXmlConfiguration has already ensured
      /// defaultTriggers is non-null.
      /// </summary>
      private bool IsTriggerDefault(XmlData.Trigger xmlTrigger)
      {
         foreach (XmlData.DefaultTrigger defaultTrigger in mXmlConfiguration.defaultTriggers)
         {
            if (defaultTrigger.monitorObjectType == xmlTrigger.monitorObjectType &&
                defaultTrigger.triggerNameResourceId == xmlTrigger.nameResourceId &&
                defaultTrigger.groupId == Util.Helper.ConvertToInt32(xmlTrigger.groupId, 1))
            {
               return true;
            }
         }
         return false;
      }

      #endregion

      #region Validators

      /// <summary>
      /// All four sections must be present and non-empty; the first missing one sets the message.
      /// </summary>
      private bool ValidateXmlConfiguration()
      {
         if (mXmlConfiguration == null)
         {
            mErrorMessage = "No alarm configuration";
            return false;
         }

         if (mXmlConfiguration.defaultTriggers == null ||
             mXmlConfiguration.defaultTriggers.Length == 0)
         {
            mErrorMessage = "No default triggers defined";
            return false;
         }

         if (mXmlConfiguration.alarmTriggers == null ||
             mXmlConfiguration.alarmTriggers.Length == 0)
         {
            mErrorMessage = "No alarm triggers defined";
            return false;
         }

         if (mXmlConfiguration.triggerGroups == null ||
             mXmlConfiguration.triggerGroups.Length == 0)
         {
            mErrorMessage = "No trigger groups defined";
            return false;
         }

         return true;
      }

      /// <summary>
      /// Ids of zero or below are rejected. Group 1 may have an empty note and error message, while
      /// every higher id needs both as real, non-placeholder strings.
      /// </summary>
      private bool ValidateTriggerGroup(Config.TriggerGroup group)
      {
         if (group.Id <= 0)
         {
            mErrorMessage = "Invalid groupId";
            return false;
         }

         if (group.Id > 1)
         {
            if (!CheckRequiredString(group.Note))
            {
               mErrorMessage = "Invalid noteResourceId";
               return false;
            }

            if (!CheckRequiredString(group.ErrorMessage))
            {
               mErrorMessage = "Invalid errorMessageResourceId";
               return false;
            }
         }

         return true;
      }

      /// <summary>
      /// Checks run in order and the first failure sets the message. The last check catches errors
      /// left during conversion, such as from GenerateValueList.
      /// </summary>
      private bool ValidateMetricTrigger(Config.MetricTriggerDefinition trigger)
      {
         if (trigger.MonitorObjectType == null)
         {
            mErrorMessage = "Invalid monitorObjectType";
            return false;
         }

         if (!CheckRequiredString(trigger.Name))
         {
            mErrorMessage = "Invalid nameResourceId";
            return false;
         }

         // The unit is optional: the empty string that GetStringFromResources returns for a
         // missing id passes, while null or placeholder text fails.
         if (!CheckOptionalString(trigger.Unit))
         {
            mErrorMessage = "Invalid unitResourceId";
            return false;
         }

         if (trigger.CounterId <= 0)
         {
            mErrorMessage = "Invalid performance counter";
            return false;
         }

         if (trigger.MinValue >= trigger.MaxValue)
         {
            mErrorMessage = "Invalid min/max values";
            return false;
         }

         if (trigger.UiToApiValueFactor == 0)
         {
            mErrorMessage = "Invalid uiToApiValueFactor";
            return false;
         }

         if (!string.IsNullOrEmpty(mErrorMessage))
         {
            return false;
         }

         return true;
      }

      private bool ValidateStateTrigger(Config.StateTriggerDefinition trigger)
      {
         if (trigger.MonitorObjectType == null)
         {
            mErrorMessage = "Invalid monitorObjectType";
            return false;
         }

         if (!CheckRequiredString(trigger.Name))
         {
            mErrorMessage = "Invalid nameResourceId";
            return false;
         }

         if (trigger.StatePath == null)
         {
            mErrorMessage = "Invalid statePath";
            return false;
         }

         if (trigger.States == null || trigger.States.Count == 0)
         {
            mErrorMessage = "No states defined for trigger";
            return false;
         }

         // Each flag starts true when no default is set. Otherwise some state's key has to match,
         // e.g. a warning default "red" passes with states "green" and "red" but fails with only
         // "green".
         bool defaultWarningStateExists = trigger.DefaultWarningState == null;
         bool defaultAlertStateExists = trigger.DefaultAlertState == null;
         foreach (Vmomi.ElementDescription state in trigger.States)
         {
            defaultWarningStateExists = defaultWarningStateExists || state.Key == trigger.DefaultWarningState;
            defaultAlertStateExists = defaultAlertStateExists || state.Key == trigger.DefaultAlertState;
         }

         if (defaultWarningStateExists == false)
         {
            mErrorMessage = "Invalid default warning state";
            return false;
         }

         if (defaultAlertStateExists == false)
         {
            mErrorMessage = "Invalid default alert state";
            return false;
         }

         // Fails on any error text still present, such as one left by LoadStateCollection.
         if (!string.IsNullOrEmpty(mErrorMessage))
         {
            return false;
         }

         return true;
      }

      private bool ValidateState(Vmomi.ElementDescription state)
      {
         // An empty key is rejected, so every included state has a usable key.
         if (string.IsNullOrEmpty(state.Key))
         {
            mErrorMessage = "Invalid include state key";
            return false;
         }

         if (!CheckRequiredString(state.Label))
         {
            mErrorMessage = "Invalid include state label";
            return false;
         }


         return true;
      }

      #endregion

      #region Localization methods

      /// <summary>
      /// Get localized string from the string resource file
      /// </summary>
      /// <param name="stringId">id of a string to look up in string resource file</param>
      /// <returns>localized string corresponded to the passed id</returns>
      private static string GetStringFromResources(string stringId)
      {
         // A missing id gives the empty string, which CheckRequiredString rejects and
         // CheckOptionalString accepts.
         if (!string.IsNullOrEmpty(stringId))
         {
            return Resource.GetString(string.Concat(STRING_RESOURCE_NAMESPACE,
                                                    ".",
                                                    stringId));
         }
         return string.Empty;
      }

      #endregion

      #region Validation methods

      /// <summary>
      /// Check strings loaded from the metadata not initialized yet
      /// </summary>
      private static bool CheckRequiredString(string text)
      {
         // Text that both starts and ends with "XXX" counts as a placeholder not yet localized,
         // e.g. "XXX" itself or "XXXLabelXXX".
         return !String.IsNullOrEmpty(text) &&
                !(text.StartsWith("XXX") && text.EndsWith("XXX"));
      }

      private static bool CheckOptionalString(string text)
      {
         // Differs from CheckRequiredString only in allowing the empty string.
         return (text != null) &&
                !(text.StartsWith("XXX") && text.EndsWith("XXX"));
      }

      /// <summary>
      /// Returns null for null, empty, non-numeric or out-of-range text, because the exceptions
      /// from Convert.ToInt32 are swallowed; "15" gives 15, "abc" gives null.
      /// </summary>
      private static int? TryConvertToInt32(string text)
      {
         try
         {
            if (!string.IsNullOrEmpty(text))
            {
               return Convert.ToInt32(text);
            }
         }
         catch (Exception)
         {
         }

         return null;
      }

      /// <summary>
      /// Logs and asserts, then clears mErrorMessage so the next item's validation does not fail on
      /// stale text.
      /// </summary>
      private void ShowError(string errorMsg)
      {
         Log.Trace("AlarmMetadata error: " + errorMsg, Log.TraceType.ERROR);
         VpxDebug.Assert(false, errorMsg);
         mErrorMessage = string.Empty;
      }

      #endregion

   }
}
