/*
 * Holds the namespace declarations used with query service XML, and cuts the first processing
 * instruction, such as an XML declaration, out of a text chunk.
 */
using System;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Query
{
	using EvteTo.VimServices.Query.Impl;
	
	/// <summary>
	/// XML utilties.
	///
	/// Not for external use.
	///</summary>
	internal static class XmlUtils
	{
		public const string NAMESPACE_DEFINITION = "xmlns:qs=\"urn:evteto:queryservice\" " +
																					"xmlns=\"urn:vim25\" " +
																					"xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" " +
																					"xmlns:xlink=\"http://www.w3.org/1999/xlink\" " +
																					"xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"";

		private const string OPEN_DEFINITION_TAG = "<?";
		private const string CLOSED_DEFINITION_TAG = "?>";
	
		public static string FindDeclaration(string xmlChunk)
		{
			int start = xmlChunk.IndexOf(OPEN_DEFINITION_TAG, 0);
			if (start >= 0)
			{
				int end = xmlChunk.IndexOf(CLOSED_DEFINITION_TAG, start);
				if (end >= 0)
				{
					// The length runs through the closing tag: for "<?xml ?><a/>", start 0 and end
					// 6 give a length of 8, returning "<?xml ?>"; if either tag is absent, the
					// result is empty.
					return (xmlChunk.Substring(start, end + CLOSED_DEFINITION_TAG.Length - start));
				}
			}
			return string.Empty;
		}
	}
}
