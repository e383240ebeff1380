/*
 * Reads one property mapping from an XML node on each access: provider, path, name, localized
 * title, extra attributes and per-language query expressions. Nothing is cached, so every read
 * walks the node again.
 */
using System.Collections.Generic;
using System.Xml;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Query {
    internal class PropertyMappingImpl : PropertyMapping {
        XmlNode _xml;

        internal PropertyMappingImpl(XmlNode xml) {
            _xml = xml;
        }

        public string ProviderType {
            get {
                return Utils.ValueForTagInNode(_xml, "provider", false);
            }
        }

        public string Path {
            get {
                const bool optional = true;
                return Utils.ValueForTagInNode(_xml, "path", optional);
            }
        }

        /// <summary>
        /// Falls back to Path when the name lookup returns null, so a mapping with only a path
        /// "a.b" is named "a.b".
        /// </summary>
        public string Name {
            get {
                string name = Utils.ValueForTagInNode(_xml, "name", true);
                if(name == null) {
                    name = Path;
                }
                return name;
            }
        }

        /// <summary>
        /// The title value is a resource name, and the localized string comes from Resources.
        /// </summary>
        public string Title {
            get {
                string untranslatedTitle = Utils.ValueForTagInNode(_xml, "title", false);
                return Resources.GetMetadataString(untranslatedTitle);
            }
        }


        /// <summary>
        /// Shared empty map returned when there are no miscAttributes children, so no map is
        /// allocated in that case.
        /// </summary>
        static ReadOnlyMap<string, string> sEmptyReadonlyStringMap = new Map<string,string>();

        public ReadOnlyMap<string, string> MiscAttributes
        {
            get {
                // Selects only element children of miscAttributes; each becomes an entry keyed by
                // its element name with its text as value, so <unit>MB</unit> maps unit to MB.
                XmlNodeList miscAttrNodes = _xml.SelectNodes("./miscAttributes/*");
                if (miscAttrNodes == null || miscAttrNodes.Count == 0) {
                    return sEmptyReadonlyStringMap;
                }

                var miscAttr = new Map<string, string>(miscAttrNodes.Count);
                foreach (XmlNode miscAttrNode in miscAttrNodes) {
                    miscAttr[miscAttrNode.Name] = miscAttrNode.InnerText;
                }
                return miscAttr;
            }
        }
        public System.Collections.Generic.KeyValuePair<LanguageId, string>[] QueryExpressions {
            get {
                return Utils.ExtractLanguageSpecificValues(_xml, "expr");
            }
        }

    }
}
