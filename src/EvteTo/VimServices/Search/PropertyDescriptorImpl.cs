/*
 * Describes one searchable property: its name, provider type, titles, value type, property path
 * and free-form string attributes. Title also fills FullTitle while that is empty. Setting
 * PathSpec overwrites ValueType with the path's property type, so the later of the two assignments
 * wins. IsCardinalityMultiple is derived from a "cardinality" attribute or, when that attribute is
 * absent, from the value type.
 */
using System;
using System.Collections.Generic;

using EvteTo.VimServices.Search;
using QuabeVia.Utils;
using System.Collections;

using PropertyPath = QuabeVia.PropertyPath;
using Debug = QuabeVia.Utils.Diagnostics;

namespace EvteTo.VimServices.Search
{
    internal class PropertyDescriptorImpl : PropertyDescriptorInternal
   {
        private String _name;
        private Type _providerType;
        private String _title;
        private String _fullTitle;
        private Type _valueType;
        private PropertyPath _pathSpec;

        /// <summary>
        /// Starts as an empty map, so cardinality lookups work before any attributes are assigned.
        /// </summary>
        private ReadOnlyMap<String, String> _miscAttributes = new Map<String, String>();

        public override string ToString()
        {
            // Falls back to the default type name when no full title is set.
            return (String.IsNullOrEmpty(_fullTitle) == false) ? _fullTitle : base.ToString();
        }

        public String Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public Type ProviderType
        {
            get
            {
                return _providerType;
            }
            set
            {
                _providerType = value;
            }
        }

        public String Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
                // FullTitle is filled only while it is null or empty. A second Title assignment
                // therefore does not replace a full title that was copied from the first one.
                if (String.IsNullOrEmpty(_fullTitle) == true)
                {
                    _fullTitle = _title;
                }
            }
        }

        public String FullTitle
        {
            get
            {
                return _fullTitle;
            }
            set
            {
                _fullTitle = value;
            }
        }

        public Type ValueType
        {
            get
            {
                return _valueType;
            }
            set
            {
                _valueType = value;
            }
        }

        public PropertyPath PathSpec
        {
            get
            {
                return _pathSpec;
            }
            set
            {
                _pathSpec = value;
                // A null path leaves ValueType as it was.
                if (_pathSpec != null)
                {
                    _valueType = _pathSpec.PropertyType;
                }
            }
        }

        public bool IsCardinalityMultiple
        {
            get
            {
                String cardinality;
                if (_miscAttributes != null && _miscAttributes.TryGetValue("cardinality", out cardinality))
                {
                    // The comparison is case-sensitive, and any other value, for example "one",
                    // counts as single.
                    return cardinality == "many";
                }
                // Without that attribute, any IEnumerable value type counts as multiple. String
                // implements IEnumerable, but a string property is reported as single here.
                return _valueType != null && _valueType != typeof(String) && typeof(IEnumerable).IsAssignableFrom(_valueType);
            }
        }

        public ReadOnlyMap<String, String> MiscAttributes
        {
            get
            {
                return _miscAttributes;
            }
            set
            {
                _miscAttributes = value;
            }
        }
    }
}
