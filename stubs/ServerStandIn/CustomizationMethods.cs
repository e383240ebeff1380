// Stand-in for the management server (see Program.cs): the customization specification manager.
// It keeps the specifications by name, each with its info; the manager's info property lists the
// infos. A specification's XML form is the data file's form of a value (an element per field,
// type="..." where the value's type is not the declared one), read back as the data file is. Its
// encryption key is the certificate in the data file's customizationEncryptionKey (base64 DER):
// the client encrypts passwords with it, and the stand-in never decrypts them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using QuabeVia;
using Vmomi;

namespace ServerStandIn {
   internal partial class Methods {
      private readonly Dictionary<string, object> mSpecs = new Dictionary<string, object>();

      private void DefineCustomization() {
         lock (mStore.Lock) {
            ManagedObject manager = mStore.Find<CustomizationSpecManager>();
            string key = mStore.ReadData("customizationEncryptionKey", typeof(string)) as string;
            if (manager != null && key != null) {
               mStore.Set(manager, "encryptionKey", Convert.FromBase64String(key.Trim()).Select(b => (object)(sbyte)b).ToList());
            }
            SpecInfos(manager);
         }
         On("CustomizationSpecManager.Exists", c => mSpecs.ContainsKey((string)c["name"]));
         On("CustomizationSpecManager.Get", c => Data.Copy(Spec((string)c["name"])));
         On("CustomizationSpecManager.Create", c => {
            string name = (string)Data.Get(c["item"], "info.name");
            if (mSpecs.ContainsKey(name)) {
               throw Fault<Vmomi.Fault.AlreadyExists>("The specification " + name + " already exists");
            }
            PutSpec(c.Target, Data.Copy(c["item"]), name);
         });
         On("CustomizationSpecManager.Overwrite", c => {
            string name = (string)Data.Get(c["item"], "info.name");
            object old = Spec(name);
            string version = (string)Data.Get(c["item"], "info.changeVersion");
            if (version != null && version != (string)Data.Get(old, "info.changeVersion")) {
               throw Fault<Vmomi.Fault.ConcurrentAccess>("The specification " + name + " was changed by another client");
            }
            PutSpec(c.Target, Data.Copy(c["item"]), name);
         });
         On("CustomizationSpecManager.Delete", c => {
            Spec((string)c["name"]);
            mSpecs.Remove((string)c["name"]);
            SpecInfos(c.Target);
         });
         On("CustomizationSpecManager.Duplicate", c => CopySpec(c.Target, (string)c["name"], (string)c["newName"], false));
         On("CustomizationSpecManager.Rename", c => CopySpec(c.Target, (string)c["name"], (string)c["newName"], true));
         On("CustomizationSpecManager.SpecItemToXml", c => SpecXml("CustomizationSpecItem", c["item"], typeof(CustomizationSpecItem))
            .ToString(SaveOptions.DisableFormatting));
         On("CustomizationSpecManager.XmlToSpecItem", c => {
            try {
               return mStore.ReadValue(XElement.Parse((string)c["specItemXml"]), typeof(CustomizationSpecItem));
            } catch (Exception e) when (e is XmlException || e is FormatException || e is InvalidCastException) {
               throw Fault<Vmomi.Fault.InvalidFormat>("The text is not a customization specification: " + e.Message);
            }
         });
         // The guest's customization tools are the stand-in's own concern: none is missing.
         On("CustomizationSpecManager.CheckResources", c => null);
      }

      private object Spec(string name) {
         object spec;
         if (name == null || !mSpecs.TryGetValue(name, out spec)) {
            throw Fault<Vmomi.Fault.NotFound>("The specification " + name + " was not found");
         }
         return spec;
      }

      /// <summary>
      /// Keeps the item under the name, with a new change version and update time.
      /// </summary>
      private void PutSpec(ManagedObject manager, object item, string name) {
         object info = Data.Get(item, "info");
         Data.Set(info, "name", name);
         Data.Set(info, "changeVersion", ((mSpecs.ContainsKey(name) ? int.Parse((string)Data.Get(mSpecs[name], "info.changeVersion")) : 0) + 1).ToString());
         Data.Set(info, "lastUpdateTime", DateTime.UtcNow);
         mSpecs[name] = item;
         SpecInfos(manager);
      }

      private void CopySpec(ManagedObject manager, string name, string newName, bool move) {
         object item = Data.Copy(Spec(name));
         if (mSpecs.ContainsKey(newName)) {
            throw Fault<Vmomi.Fault.AlreadyExists>("The specification " + newName + " already exists");
         }
         if (move) {
            mSpecs.Remove(name);
         }
         PutSpec(manager, item, newName);
      }

      private void SpecInfos(ManagedObject manager) {
         if (manager != null) {
            mStore.Set(manager, "info", mSpecs.OrderBy(s => s.Key).Select(s => Data.Copy(Data.Get(s.Value, "info"))).ToList());
         }
      }

      /// <summary>
      /// The value as the data file writes it, in an element of the name.
      /// </summary>
      private static XElement SpecXml(string name, object value, Type declared) {
         XElement e = new XElement(name);
         Type plain = Nullable.GetUnderlyingType(declared) ?? declared;
         if (value is DataObject && value.GetType() != plain) {
            e.Add(new XAttribute("type", value.GetType().FullName.Substring("Vmomi.".Length).Replace('+', '.')));
         }
         if (value is ManagedObject) {
            e.Value = IdOf((ManagedObject)value);
         } else if (value is DataObject) {
            foreach (KeyValuePair<string, System.Reflection.PropertyInfo> f in Data.Fields(value.GetType())) {
               object v = f.Value.GetValue(value, null);
               IEnumerable items = v is ArrayObject ? (IEnumerable)v : new[] { v };
               Type type = v is ArrayObject ? ((ArrayObject)v).ElementType : f.Value.PropertyType;
               foreach (object item in items.Cast<object>().Where(i => i != null)) {
                  e.Add(SpecXml(f.Key, item, type));
               }
            }
         } else if (value is DateTime) {
            e.Value = XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.Utc);
         } else if (value is bool) {
            e.Value = (bool)value ? "true" : "false";
         } else {
            e.Value = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
         }
         return e;
      }
   }
}
