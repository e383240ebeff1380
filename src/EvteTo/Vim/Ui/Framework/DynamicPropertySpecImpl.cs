/*
 * Records an ordered list of property type and description pairs, with the description defaulting
 * to an empty string; entries are appended without a duplicate check.
 */
namespace EvteTo.Vim.Ui.Framework
{
    using System;
    using System.Collections.Generic;
    using QuabeVia.Utils;

    public class DynamicPropertySpecImpl : DynamicPropertySpec
    {
        private List<KeyValuePair<Type, string>> _properties = new List<KeyValuePair<Type, string>>();

        public IList<KeyValuePair<Type, string>> PropertyIds
        {
            get
            {
                // Returns the live list, so changes made through it alter this spec.
                return this._properties;
            }
        }

        public void AddPropertyId(Type propertyType)
        {
            this.AddPropertyId(propertyType, "");
        }

        public void AddPropertyId(Type propertyType, string description)
        {
            this._properties.Add(new KeyValuePair<Type, string>(propertyType, description));
        }
    }
}
