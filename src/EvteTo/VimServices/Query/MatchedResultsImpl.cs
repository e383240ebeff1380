using System;
using System.Collections.Generic;
using System.Xml;

namespace EvteTo.VimServices.Query
{
	using QuabeVia.Utils;
	using EvteTo.VimServices.Query.Impl;
	
	/// <summary>
	/// This class houses the matched results and error messages
	///
	/// Not for external use.
	/// </summary>
	internal class MatchedResultsImpl : MatchedResults
	{
		private readonly IList<XmlNode> _matches;
		private readonly Exception _error;

		/// <summary>
		/// Keeps the references as given. Either may be null; the empty result set passes a null
		/// error.
		/// </summary>
		internal MatchedResultsImpl(IList<XmlNode> matches, Exception error)
		{
			_matches = matches;
			_error = error;
		}

		public IList<XmlNode> Matches
		{
			get
			{
				return _matches;
			}
		}

		public Exception Error
		{
			get
			{
				return _error;
			}
		}
	}
}
