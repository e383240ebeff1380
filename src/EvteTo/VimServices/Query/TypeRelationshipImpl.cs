/*
 * Reads one type relationship from an XML node on each access: id, type, property name, inverse
 * relationship name and per-language query expressions; nothing is cached.
 */
using System.Collections.Generic;
using System.Xml;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Query {
    internal class TypeRelationshipImpl : TypeRelationship {
        XmlNode _xml;

        internal TypeRelationshipImpl(XmlNode xml) {
            _xml = xml;
        }
        public string Id {
            get {
                return Utils.ValueForTagInNode(_xml, "id", false);
            }
        }

        /// <summary>
        /// The only member here read with the flag set; the others pass false.
        /// </summary>
        public string Type {
            get {
                return Utils.ValueForTagInNode(_xml, "type", true) ;
            }
        }

        public string PropertyName {
            get {
                return Utils.ValueForTagInNode(_xml, "propertyName", false);
            }
        }

        public string InverseRelationship {
            get {
                return Utils.ValueForTagInNode(_xml, "inverse", false);
            }
        }
        public KeyValuePair<LanguageId, string>[] QueryExpressions {
            get {
                return Utils.ExtractLanguageSpecificValues(_xml, "expr");
            }
        }
    }
}
