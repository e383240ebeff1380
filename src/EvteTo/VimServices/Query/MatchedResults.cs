using System;
using System.Collections.Generic;
using System.Xml;

namespace EvteTo.VimServices.Query {
    /// <summary>
    /// The item elements a query matched, and the error met while reading them, if any.
    /// </summary>
    public interface MatchedResults {
        IList<XmlNode> Matches { get; }
        Exception Error { get; }
    }
}
