/*
 * Wraps one constraint XML element and exposes its metadata through the Constraint members.
 * Parameter specs, return fields, query joins and synonyms are parsed once in the constructor into
 * immutable lists. Id, target, title, description and query expressions are read from the element
 * again on every access. Equivalent constraint ids are parsed on first access and cached. Later
 * changes to the XML therefore show up in the on-demand members but not in the lists built at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Query {
    internal class ConstraintImpl : Constraint {
        /// <summary>
        /// The source element that every on-demand property reads; ExtractSynList also reads this
        /// field, so it must be assigned before the synonyms are extracted.
        /// </summary>
        XmlElement _constraint;
        ReadOnlyList<ParameterSpec> _parameterSpecList;
        ReadOnlyList<string> _synonyms;
        ReadOnlyList<ReturnSpec> _returnSpecList;
        ReadOnlyList<QueryJoin> _queryJoins;

        private static string[] EmptyReadonlyStringArray = new string[0];
        /// <summary>
        /// Null until EquivalentConstraintIds is first read, then holds the parsed ids for all
        /// later reads.
        /// </summary>
        private string[] _equivalentConstraintIds;

        internal ConstraintImpl(XmlElement constraint) {
            _constraint = constraint;

            List<ParameterSpec> parameterSpecList = ExtractParameterSpecList(constraint);
            if (parameterSpecList != null) {
                _parameterSpecList = new ImmutableList<ParameterSpec>(parameterSpecList);
            }

            List<ReturnSpec> returnSpecList = ExtractReturnSpec(constraint);
            if (returnSpecList != null) {
                _returnSpecList = new ImmutableList<ReturnSpec>(returnSpecList);
            }

            List<QueryJoin> queryJoins = ExtractQueryJoins(constraint);
            if (queryJoins != null) {
                _queryJoins = new ImmutableList<QueryJoin>(queryJoins);
            }

            // Synonyms stays null when the syns lookup returns null, unlike the other lists, which
            // are empty when no child element matches.
            string[] synonyms = ExtractSynList();
            if (synonyms != null) {
                _synonyms = new ImmutableList<string>(synonyms);
            }
        }


        /// <summary>
        /// Builds one ParameterSpecImpl per direct parameterSpec child, in document order; the
        /// XPath selects only elements, so the XmlElement cast in the loop holds.
        /// </summary>
        static List<ParameterSpec> ExtractParameterSpecList(XmlElement constraint) {
            XmlNodeList parameterSpecNodes = constraint.SelectNodes("./parameterSpec");
            if (parameterSpecNodes == null) {
                return null;
            }
            var parameterSpecs = new List<ParameterSpec>(parameterSpecNodes.Count);

            foreach (XmlElement parameterSpecNode in parameterSpecNodes) {
                parameterSpecs.Add(new ParameterSpecImpl(parameterSpecNode));
            }
            return parameterSpecs;
        }

        static List<QueryJoin> ExtractQueryJoins(XmlElement constraint) {
            XmlNodeList joinNodes = constraint.SelectNodes("./queryJoin");
            if (joinNodes == null) {
                return null;
            }
            var joins = new List<QueryJoin>(joinNodes.Count);

            foreach (XmlElement joinNode in joinNodes) {
                joins.Add(new QueryJoinImpl(joinNode));
            }
            return joins;
        }

        /// <summary>
        /// Splits the syns value on commas and trims each piece, so "a, b ,c" gives a, b and c; an
        /// empty value gives one empty string, and "a,,b" leaves an empty middle entry.
        /// </summary>
        string[] ExtractSynList() {
            string synsString = Utils.ValueForTagInNode(_constraint, "syns", true);
            if (synsString == null) {
                return null;
            }

            string[] synArray = synsString.Split(',');
            for (int i = 0; i < synArray.Length; i++) {
                synArray[i] = synArray[i].Trim();
            }

            return synArray;
        }

        /// <summary>
        /// Collects the inner text of each direct equivalence child in document order; with none
        /// present the result is an empty array.
        /// </summary>
        static string[] ExtractEquivalenceList(XmlElement constraint) {
            XmlNodeList xmlNodeList = constraint.SelectNodes("./equivalence");
            if (xmlNodeList == null) {
                return EmptyReadonlyStringArray;
            }

            var equivalenceList = new List<string>(xmlNodeList.Count);
            foreach (XmlElement node in xmlNodeList) {
                equivalenceList.Add(node.InnerText);
            }

            return equivalenceList.ToArray();
        }

        static List<ReturnSpec> ExtractReturnSpec(XmlElement constraint) {
            XmlNodeList xmlNodeList = constraint.SelectNodes("./returnField");
            if (xmlNodeList == null) {
                return null;
            }
            var returnSpecs = new List<ReturnSpec>(xmlNodeList.Count);

            foreach (XmlElement node in xmlNodeList) {
                returnSpecs.Add(new ReturnSpecImpl(node));
            }
            return returnSpecs;
        }

        /// <summary>
        /// Reads the named tag on each call with the flag cleared, the flag that
        /// PropertyMappingImpl.Path calls optional.
        /// </summary>
        string ValueForTag(string tag) {
            return Utils.ValueForTagInNode(_constraint, tag, false);
        }

        public string Id {
            get {
                return ValueForTag("id");
            }
        }

        public string Target {
            get {
                return ValueForTag("target");
            }
        }

        public ReadOnlyList<string> Synonyms {
            get {
                return _synonyms;
            }
        }

        /// <summary>
        /// The propertyTitle value is used as a resource name, and the localized string comes from
        /// Resources, which gives null when no resource has that name.
        /// </summary>
        public string PropertyTitle {
            get {
                string propertyTitleID = ValueForTag("propertyTitle");
                return Resources.GetMetadataString(propertyTitleID);
            }
        }

        public string PropertyDescription {
            get {
                return ValueForTag("propertyDescription");
            }
        }

        public ReadOnlyList<QueryJoin> QueryJoins {
            get {
                return _queryJoins;
            }
        }

        /// <summary>
        /// Re-read from the constraintExpr entries on every access; nothing is cached.
        /// </summary>
        public KeyValuePair<LanguageId, string>[] QueryExpressions {
            get {
                return Utils.ExtractLanguageSpecificValues(_constraint, "constraintExpr");
            }
        }

        public ReadOnlyList<ParameterSpec> ParameterSpec {
            get {
                return _parameterSpecList;
            }
        }

        public ReadOnlyList<ReturnSpec> ReturnFields {
            get {
                return _returnSpecList;
            }
        }

        /// <summary>
        /// Parsed on first access and cached, so the same array instance is returned on every later
        /// call.
        /// </summary>
        public string[] EquivalentConstraintIds {
            get {
                if (_equivalentConstraintIds == null) {
                    _equivalentConstraintIds = ExtractEquivalenceList(_constraint);
                }
                return _equivalentConstraintIds;
            }
        }
    }
}
