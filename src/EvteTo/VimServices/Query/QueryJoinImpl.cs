using System;
using System.Xml;
using QuabeVia;

namespace EvteTo.VimServices.Query
{
	/// <summary>
	/// A join between queries, read from the metadata.
	///
	/// Not for external use.
	/// </summary>
	internal class QueryJoinImpl : QueryJoin
	{
		private XmlElement _xml;

		/// <summary>
		/// Each property re-queries this element on every read. All of them return null when the
		/// child tag is absent.
		/// </summary>
		internal QueryJoinImpl(XmlElement xml)
		{
			_xml = xml;
		}

		/// Get the id
		[Optional]
		public string Id
		{
			get
			{
				return Utils.ValueForTagInNode(_xml, "id", true);
			}
		}

		/// Get the type
		[Optional]
		public string Type
		{
			get
			{
				return Utils.ValueForTagInNode(_xml, "type", true);
			}
		}

		/// Get the relationship key
		[Optional]
		public string RelationshipKey
		{
			get
			{
				return Utils.ValueForTagInNode(_xml, "relationship", true);
			}
		}

		/// Get the join expression
		[Optional]
		public string Expression
		{
			get
			{
				return Utils.ValueForTagInNode(_xml, "expr", true);
			}
		}
	}
}
