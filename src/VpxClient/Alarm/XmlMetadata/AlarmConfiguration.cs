/*
 * XmlSerializer shapes for the alarm configuration document, whose root element alarmConfiguration
 * holds trigger definitions, default triggers per monitored object type and trigger groups. Public
 * fields map to child elements unless marked as attributes or element text. The XmlInclude
 * attributes on Trigger let the alarmTriggers array carry StateTrigger and MetricTrigger entries,
 * marked with xsi:type. Most metric numbers are strings, so parsing them is left to the code that
 * reads these objects.
 */
using System.Xml.Serialization;

namespace VpxClient.Alarm.XmlMetadata
{
    [XmlRootAttribute("alarmConfiguration")]
    public class AlarmConfiguration
    {
        public Trigger[] alarmTriggers;

        public DefaultTrigger[] defaultTriggers;

        public TriggerGroup[] triggerGroups;
    }

    public class DefaultTrigger
    {
        [XmlAttributeAttribute]
        public string monitorObjectType;

        /// <summary>
        /// An int attribute here, whereas Trigger.groupId is a string element, so matching the two
        /// needs a conversion.
        /// </summary>
        [XmlAttributeAttribute]
        public int groupId;

        /// <summary>
        /// The element's text content holds the trigger's name resource id.
        /// </summary>
        [XmlTextAttribute]
        public string triggerNameResourceId;
    }

    public class TriggerGroup
    {
        [XmlAttributeAttribute]
        public int id;

        [XmlAttributeAttribute]
        public string description;

        [XmlAttributeAttribute]
        public string noteResourceId;

        [XmlAttributeAttribute]
        public string errorMessageResourceId;
    }

    /// <summary>
    /// Both derived types must be listed here for XmlSerializer to read or write them through a
    /// Trigger-typed array.
    /// </summary>
    [XmlIncludeAttribute(typeof(StateTrigger))]
    [XmlIncludeAttribute(typeof(MetricTrigger))] 
    public class Trigger
    {
        public string monitorObjectType;
        public string nameResourceId;
        public string groupId;
    }

    public class StateTrigger : Trigger
    {
        public string statePath;
        public StateCollection states;
        public string defaultWarningState;
        public string defaultAlertState;
    }

    public class MetricTrigger : Trigger
    {
        public string unitResourceId;
        public string counter;
        public string counterInstance;

        public string defaultWarningValue;
        public string defaultAlertValue;
        public string minValue;
        public string maxValue;
        public string defaultWarningDuration;
        public string defaultAlertDuration;

        /// <summary>
        /// Kept as text; conversion between UI and API values is done by code that reads this.
        /// </summary>
        public string uiToApiValueFactor;

        public bool supportDuration;

        /// <summary>
        /// Allowed values given either as a start/end/step range in attributes or as explicit
        /// items.
        /// </summary>
        public ValueList valueList;
    }

    public class StateCollection
    {
        [XmlAttributeAttribute]
        public string serverCollection;
        /// <summary>
        /// State keys to include and to exclude, each with a label resource id.
        /// </summary>
        public State[] includeStates;
        public State[] excludeStates;
    }

    public class State
    {
        [XmlAttributeAttribute]
        public string key;

        [XmlAttributeAttribute]
        public string labelResourceId;
    }

    public class ValueList
    {
        [XmlAttributeAttribute]
        public int start;
        [XmlAttributeAttribute]
        public int end;
        [XmlAttributeAttribute]
        public int step;

        public Value[] items;
    }

    public class Value
    {
        [XmlTextAttribute]
        public int value;
    }
}
