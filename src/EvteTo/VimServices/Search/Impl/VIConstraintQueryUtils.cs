/*
 * Holds conditionals grouped by type alias: ConditionalsCollection maps each alias to a unit that
 * carries the alias, a conjoiner, and that alias's list of conditional strings.
 */
using System.Collections;
using System.Collections.Generic;

using EvteTo.VimServices.Query;
using VI = Vmomi;
using R = Vmomi;

using QuabeVia;

using VU = QuabeVia.Utils;


namespace EvteTo.VimServices.Search.Impl {
    class ConditionalsCollection : Dictionary<string, TypeSpecificConditionalsUnit> {
        public ConditionalsCollection(int capacity) 
            : base (capacity)
        { } 

        /// <summary>
        /// These return the dictionary's live Keys and Values views, so they show entries added
        /// later.
        /// </summary>
        public ICollection<string> TypeAliases {
            get { return Keys; }
        }

        public ICollection<TypeSpecificConditionalsUnit> ConditionalUnits {
            get { return Values; }
        }
    }

    class TypeSpecificConditionalsUnit {
        public string TypeAlias ;
        public ConstraintConjoiner Conjoiner ;
        public List<string> Conditionals = new List<string>(4);
    }
}
