// Stand-in for the management server (see Program.cs): what alarms do. An alarm stands on its
// entity and on every entity below it (declaredAlarmState). After each call the state expressions
// of the enabled alarms are evaluated on the entities of their type; a logged event is matched
// against their event expressions. A match that gives red or yellow triggers the alarm on the
// entity: its state stands in the triggeredAlarmState of the entity and of those above it, and the
// entity's status is the worst of its own and its triggered alarms'. A state alarm clears when its
// state no longer matches; one an event triggered stays until an event or the client sets it
// green. A triggered alarm can be acknowledged.
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeVia;
using Vmomi;
using Vmomi.Alarm;

namespace ServerStandIn {
   internal partial class Methods {
      private static readonly string[] sStatusRank = { "gray", "green", "yellow", "red" };

      /// <summary>
      /// The triggered alarm states by their key (alarm.entity), and the keys an event triggered.
      /// </summary>
      private readonly Dictionary<string, object> mTriggered = new Dictionary<string, object>();
      private readonly HashSet<string> mByEvent = new HashSet<string>();

      /// <summary>
      /// The status each entity had before its alarms changed it.
      /// </summary>
      private readonly Dictionary<ManagedObject, string> mOwnStatus = new Dictionary<ManagedObject, string>();

      private void DefineAlarms() {
         lock (mStore.Lock) {
            SyncAlarms();
         }
         On("Alarm.AlarmManager.AcknowledgeAlarm", c => {
            object state;
            if (mTriggered.TryGetValue(AlarmKey(c.Arg<ManagedObject>("alarm"), c.Arg<ManagedObject>("entity")), out state)
                  && !true.Equals(Data.Get(state, "acknowledged"))) {
               object acknowledged = Data.Copy(state);
               Data.Set(acknowledged, "acknowledged", true);
               Data.Set(acknowledged, "acknowledgedTime", DateTime.UtcNow);
               Data.Set(acknowledged, "acknowledgedByUser", UserOf(c.Session));
               mTriggered[(string)Data.Get(state, "key")] = acknowledged;
               Log(c, c.Arg<ManagedObject>("entity"), "Alarm " + mStore.Get(c.Arg<ManagedObject>("alarm"), "info.name")
                  + " on " + mStore.Get(c.Arg<ManagedObject>("entity"), "name") + " acknowledged");
            }
         });
         On("Alarm.AlarmManager.SetAlarmStatus", c => Trigger(c.Arg<ManagedObject>("alarm"), c.Arg<ManagedObject>("entity"),
            c["status"].ToString(), true));
      }

      private static string AlarmKey(ManagedObject alarm, ManagedObject entity) {
         return IdOf(alarm) + "." + IdOf(entity);
      }

      /// <summary>
      /// The enabled alarms whose entity exists, with the entities they stand on.
      /// </summary>
      private IEnumerable<KeyValuePair<ManagedObject, List<ManagedObject>>> AlarmsInForce(bool enabledOnly) {
         foreach (ManagedObject alarm in mStore.Objects.OfType<Alarm>().ToList()) {
            ManagedObject on = mStore.Get(alarm, "info.entity") as ManagedObject;
            if (mStore.Exists(on) && (!enabledOnly || true.Equals(mStore.Get(alarm, "info.enabled")))) {
               yield return new KeyValuePair<ManagedObject, List<ManagedObject>>(alarm, mStore.Subtree(on).OfType<ManagedEntity>().Cast<ManagedObject>().ToList());
            }
         }
      }

      /// <summary>
      /// Sets the alarm's state on the entity: red or yellow triggers it (a state already there
      /// keeps its time and acknowledgement while its status stays), green clears it.
      /// </summary>
      private void Trigger(ManagedObject alarm, ManagedObject entity, string status, bool byEvent) {
         string key = AlarmKey(alarm, entity);
         object state;
         mTriggered.TryGetValue(key, out state);
         if (status == "green" || status == "gray") {
            mTriggered.Remove(key);
            mByEvent.Remove(key);
            return;
         }
         if (state == null || Convert.ToString(Data.Get(state, "overallStatus")) != status) {
            mTriggered[key] = Data.New(typeof(AlarmState), "key", key, "entity", entity, "alarm", alarm, "overallStatus", status,
               "time", DateTime.UtcNow, "acknowledged", false);
         }
         if (byEvent) {
            mByEvent.Add(key);
         }
      }

      /// <summary>
      /// The status an alarm expression gives on the entity: for a state expression on an entity
      /// of its type, red or yellow where the entity's state matches (is equal to, or is unequal
      /// to, the value), else green; for one of several, the worst (any) or the mildest (all) of
      /// theirs; null where it has no state to judge.
      /// </summary>
      private string Evaluate(object expression, ManagedObject entity) {
         if (expression is StateAlarmExpression) {
            Type type = Data.Get(expression, "type") as Type;
            if (type != null && !type.IsInstanceOfType(entity)) {
               return null;
            }
            string value = Convert.ToString(mStore.Get(entity, (string)Data.Get(expression, "statePath")));
            bool equal = string.Equals(Convert.ToString(Data.Get(expression, "operator")), "isEqual", StringComparison.OrdinalIgnoreCase);
            foreach (string status in new[] { "red", "yellow" }) {
               string limit = Data.Get(expression, status) as string;
               if (limit != null && string.Equals(value, limit, StringComparison.OrdinalIgnoreCase) == equal) {
                  return status;
               }
            }
            return "green";
         }
         if (expression is OrAlarmExpression || expression is AndAlarmExpression) {
            List<int> ranks = Store.Items(Data.Get(expression, "expression")).Select(e => Evaluate(e, entity)).Where(s => s != null)
               .Select(s => Array.IndexOf(sStatusRank, s)).ToList();
            return ranks.Count == 0 ? null : sStatusRank[expression is OrAlarmExpression ? ranks.Max() : ranks.Min()];
         }
         return null;
      }

      private static IEnumerable<object> EventExpressions(object expression) {
         if (expression is EventAlarmExpression) {
            return new[] { expression };
         }
         return Store.Items(Data.Get(expression, "expression")).SelectMany(EventExpressions);
      }

      /// <summary>
      /// Triggers (or, with a green status, clears) the alarms on the entity whose event
      /// expression the event matches: its type, the entity's type and each comparison of one of
      /// the event's attributes.
      /// </summary>
      private void TriggerOnEvent(ManagedObject entity, object e) {
         if (!(entity is ManagedEntity)) {
            return;
         }
         foreach (KeyValuePair<ManagedObject, List<ManagedObject>> a in AlarmsInForce(true).Where(a => a.Value.Contains(entity)).ToList()) {
            foreach (object expression in EventExpressions(mStore.Get(a.Key, "info.expression"))) {
               Type eventType = Data.Get(expression, "eventType") as Type;
               Type objectType = Data.Get(expression, "objectType") as Type;
               string typeId = Data.Get(expression, "eventTypeId") as string;
               if (eventType != null && !eventType.IsInstanceOfType(e) || objectType != null && !objectType.IsInstanceOfType(entity)
                     || !string.IsNullOrEmpty(typeId) && typeId != Data.Get(e, "eventTypeId") as string
                     || !Store.Items(Data.Get(expression, "comparisons")).All(x => Compares(Convert.ToString(Data.Get(e,
                        (string)Data.Get(x, "attributeName"))), (string)Data.Get(x, "operator"), (string)Data.Get(x, "value") ?? ""))) {
                  continue;
               }
               object status = Data.Get(expression, "status");
               Trigger(a.Key, entity, status == null ? "red" : status.ToString(), true);
            }
         }
      }

      private static bool Compares(string value, string op, string other) {
         switch (op) {
            case "equals": return value == other;
            case "notEqual": return value != other;
            case "startsWith": return value.StartsWith(other, StringComparison.Ordinal);
            case "doesNotStartWith": return !value.StartsWith(other, StringComparison.Ordinal);
            case "endsWith": return value.EndsWith(other, StringComparison.Ordinal);
            case "doesNotEndWith": return !value.EndsWith(other, StringComparison.Ordinal);
            default: return false;
         }
      }

      /// <summary>
      /// Brings the alarm states in line with the inventory: the state expressions evaluated anew,
      /// the states of alarms gone, disabled or no longer above their entity dropped; then each
      /// entity's declared and triggered states and status. A property is set only where it changed.
      /// </summary>
      private void SyncAlarms() {
         List<KeyValuePair<ManagedObject, List<ManagedObject>>> alarms = AlarmsInForce(false).ToList();
         HashSet<string> standing = new HashSet<string>();
         foreach (KeyValuePair<ManagedObject, List<ManagedObject>> a in alarms.Where(a => true.Equals(mStore.Get(a.Key, "info.enabled")))) {
            object expression = mStore.Get(a.Key, "info.expression");
            foreach (ManagedObject entity in a.Value) {
               string key = AlarmKey(a.Key, entity);
               standing.Add(key);
               string status = Evaluate(expression, entity);
               if (status != null && (status != "green" || !mByEvent.Contains(key))) {
                  Trigger(a.Key, entity, status, false);
               }
            }
         }
         foreach (string key in mTriggered.Keys.Where(k => !standing.Contains(k)).ToList()) {
            mTriggered.Remove(key);
            mByEvent.Remove(key);
         }
         foreach (ManagedObject entity in mStore.Objects.OfType<ManagedEntity>().ToList()) {
            // An alarm not triggered on the entity stands there green, since it was declared.
            Dictionary<string, object> before = Store.Items(mStore.Get(entity, "declaredAlarmState"))
               .ToDictionary(s => (string)Data.Get(s, "key"));
            List<object> declared = alarms.Where(a => a.Value.Contains(entity)).Select(a => {
               string key = AlarmKey(a.Key, entity);
               object state;
               return mTriggered.TryGetValue(key, out state) ? Data.Copy(state)
                  : Data.New(typeof(AlarmState), "key", key, "entity", entity, "alarm", a.Key, "overallStatus", "green",
                     "time", before.TryGetValue(key, out state) ? Data.Get(state, "time") : DateTime.UtcNow, "acknowledged", false);
            }).ToList();
            SetStates(entity, "declaredAlarmState", declared);
            SetStates(entity, "triggeredAlarmState", mTriggered.Values.Where(s => mStore.IsBelow((ManagedObject)Data.Get(s, "entity"), entity))
               .OrderBy(s => (DateTime)Data.Get(s, "time")).Select(Data.Copy).ToList());
            SetStatus(entity);
         }
      }

      private void SetStates(ManagedObject entity, string prop, List<object> states) {
         Func<IEnumerable<object>, string> print = items => string.Join(";", items.Select(s => string.Join("|", Data.Get(s, "key"),
            Data.Get(s, "overallStatus"), Data.Get(s, "acknowledged"), Data.Get(s, "time"))));
         if (print(Store.Items(mStore.Get(entity, prop))) != print(states)) {
            mStore.Set(entity, prop, states);
         }
      }

      /// <summary>
      /// The entity's status: the worst of its own and of the alarms triggered on it.
      /// </summary>
      private void SetStatus(ManagedObject entity) {
         string current = Convert.ToString(mStore.Get(entity, "overallStatus"));
         List<string> triggered = mTriggered.Values.Where(s => Data.Get(s, "entity") == entity)
            .Select(s => Convert.ToString(Data.Get(s, "overallStatus"))).ToList();
         string own;
         if (!mOwnStatus.TryGetValue(entity, out own)) {
            if (triggered.Count == 0) {
               return;
            }
            mOwnStatus[entity] = own = current;
         }
         string status = triggered.Concat(new[] { own }).OrderBy(s => Array.IndexOf(sStatusRank, s)).Last();
         if (triggered.Count == 0) {
            mOwnStatus.Remove(entity);
         }
         foreach (string path in new[] { "overallStatus", "summary.overallStatus" }) {
            if (mStore.Get(entity, path) != null && Convert.ToString(mStore.Get(entity, path)) != status) {
               mStore.Set(entity, path, status);
            }
         }
      }
   }
}
