/*
 * Stores property objects under keys built from their runtime type and a descriptor string, and
 * records each added type-descriptor pair in a DynamicPropertySpecImpl. Values are looked up by
 * requested type, optionally with a descriptor, and enumeration yields descriptor-value pairs.
 */
namespace EvteTo.Vim.Ui.Framework
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using QuabeVia.Utils;

    public class DynamicPropertySetImpl : DynamicPropertySet, DynamicPropertySpec, IEnumerable<KeyValuePair<string, object>>
    {
        private Dictionary<string, object> _values = new Dictionary<string, object>();
        private DynamicPropertySpecImpl _propertySpec = new DynamicPropertySpecImpl();

        public PropertyType Properties<PropertyType>()
        {
            return this.Properties<PropertyType>("");
        }

        public PropertyType Properties<PropertyType>(string key)
        {
            // An empty key first returns the first stored value whose runtime type is exactly
            // PropertyType, whatever its descriptor; subclasses do not match here.
            if (key == "")
            {
                foreach (object item in this._values.Values)
                {
                    if (item.GetType() == typeof(PropertyType))
                    {
                        return (PropertyType) item;
                    }
                }
            }
            // Otherwise the key is rebuilt as in AddProperty, and a missing entry makes the
            // dictionary indexer throw KeyNotFoundException.
            return (PropertyType) this._values[this.Hash(typeof(PropertyType), key)];
        }

        public PropertyType[] AllProperties<PropertyType>()
        {
            List<PropertyType> list = new List<PropertyType>();
            foreach (object obj2 in this._values.Values)
            {
                // Unlike Properties, the is test also accepts subclasses and implementations of
                // PropertyType.
                if (obj2 is PropertyType)
                {
                    list.Add((PropertyType) obj2);
                }
            }
            return ((PropertyType[]) list.ToArray());
        }

        public object[] Values
        {
            get
            {
                object[] objArray = new object[this._values.Values.Count];
                int num = 0;
                foreach (object obj2 in this._values.Values)
                {
                    objArray[num++] = obj2;
                }
                return objArray;
            }
        }

        public IList<KeyValuePair<Type, string>> PropertyIds
        {
            get
            {
                return this._propertySpec.PropertyIds;
            }
        }

        public void AddProperty(object property)
        {
            this.AddProperty(property, "");
        }

        public void AddProperty(object property, string descriptor)
        {
            if (descriptor == null)
            {
                descriptor = "";
            }
            // For example, a string added with descriptor "title" is keyed "System.String:title",
            // and adding another string with that descriptor replaces the value.
            string key = this.Hash(property.GetType(), descriptor);
            this.AddPropertyAsKeyValue(key, property);
            // The spec is appended on every call, replacements included, so PropertyIds can list
            // the same pair more than once.
            this._propertySpec.AddPropertyId(property.GetType(), descriptor);
        }

        private void AddPropertyAsKeyValue(string key, object value)
        {
            if (this._values.ContainsKey(key))
            {
                this._values[key] = value;
            }
            else
            {
                this._values.Add(key, value);
            }
        }

        private string Hash(Type type, string descriptor)
        {
            return (type.ToString() + ":" + descriptor);
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            foreach (KeyValuePair<string, object> entry in this._values)
            {
                // Splitting at the first colon strips the type part of the key, so each pair
                // carries the descriptor given to AddProperty, such as "title".
                int separatorIndex = entry.Key.IndexOf(":");
                string descriptor = entry.Key.Substring(separatorIndex + 1);
                yield return new KeyValuePair<string, object>(descriptor, entry.Value);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
