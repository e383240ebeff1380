/*
 * Plain data holder that pairs a type with an alias and a display title. The setters store values
 * as given, and none of the three properties is derived from another.
 */
using QuabeVia.Utils;

using EvteTo.VimServices.Search;

using Debug = QuabeVia.Utils.Diagnostics;
using PropertyPath = QuabeVia.PropertyPath;

namespace EvteTo.VimServices.Search
{
    internal class TypeDescriptorImpl : TypeDescriptorInternal
    {
        private System.Type _type;
        private string _alias;
        private string _title;

        public System.Type Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        public string Alias
        {
            get
            {
                return _alias;
            }
            set
            {
                _alias = value;
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }
    }
}
