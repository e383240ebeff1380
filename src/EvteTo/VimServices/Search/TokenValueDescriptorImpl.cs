/*
 * Holds a display label for a token value. ToString returns that label, so it yields null when no
 * label is set.
 */
using EvteTo.VimServices.Search;
using QuabeVia.Utils;


using Debug = QuabeVia.Utils.Diagnostics;

namespace EvteTo.VimServices.Search
{
    internal class TokenValueDescriptorImpl
        : TokenValueDescriptorInternal
    {
        private string _label;

        public override string ToString()
        {
            return _label;
        }

        public string Label
        {
            get
            {
                return _label;
            }
            set
            {
                _label = value;
            }
        }
    }
}
