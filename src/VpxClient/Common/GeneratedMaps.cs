/*
 * Typed wrappers over the untyped Map; each one fixes the key and value types of its indexer,
 * Contains and Remove, and casts values back when they are read.
 */
using System;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using System.Collections.Generic;

namespace VpxClient.Common {
    using VM = Vmomi;
    using VMAlarm = Vmomi.Alarm;

    public class HostSystem2ListViewItem : Map {
        public HostSystem2ListViewItem(){}
        public HostSystem2ListViewItem(int capacity) : base(capacity){ }
        public ListViewItem this[VM.HostSystem key] { 
            // Reading casts the stored value back to ListViewItem.
            get { return (ListViewItem) base[key]; } 
            set { base[key] = value; } 
        }
        public bool Contains(VM.HostSystem key) { return base.Contains(key); }
        public void Remove(VM.HostSystem key) { base.Remove(key); }
    }

    public class PropertyPath2Type : Map {
        public PropertyPath2Type(){}
        public PropertyPath2Type(int capacity) : base(capacity){ }
        public Type this[PropertyPath key] { 
            // Reading casts the stored value back to Type.
            get { return (Type) base[key]; } 
            set { base[key] = value; } 
        }
        public bool Contains(PropertyPath key) { return base.Contains(key); }
        public void Remove(PropertyPath key) { base.Remove(key); }
    }
}

namespace VpxClient.Common {
    using VMAlarm = Vmomi.Alarm;

    internal class Alarm2AlarmInfo : Map, Alarm2AlarmInfoIMap {
        public Alarm2AlarmInfo(){}
        public Alarm2AlarmInfo(int capacity) : base(capacity){ }
        /// <summary>
        /// The indexer is read-only; only code in this assembly can store values, through
        /// SetKeyedValue.
        /// </summary>
        public VMAlarm.AlarmInfo this[VMAlarm.Alarm key] { get { return (VMAlarm.AlarmInfo) base[key]; } }
        internal void SetKeyedValue(VMAlarm.Alarm key, VMAlarm.AlarmInfo val) { base[key] = val; }
        public bool Contains(VMAlarm.Alarm key) { return base.Contains(key); }
        public void Remove(VMAlarm.Alarm key) { base.Remove(key); }
    }
}
