/*
 * Copies the given item nodes into a list and wraps the list, together with any exception raised
 * while copying, in a ResultSetImpl.
 */
using System.Collections.Generic;
using System.Xml;

namespace EvteTo.VimServices.Query.Impl {
    class QueryResultDeserializerImpl :ResultDeserializer {
        public ResultSet Desrialize(XmlNode[] itemNodes) {
            var matchedInstanceNodesList = new List<XmlNode>();
            System.Exception error =null;
            try {
                for (int i = 0; i < itemNodes.Length; i++) {
                    XmlNode node = itemNodes[i];
                    matchedInstanceNodesList.Add(node);
                }
            } catch (System.Exception e) {
                error = e;
            }

            var matchedResults = new MatchedResultsImpl(matchedInstanceNodesList,error);
            var resultSet = new ResultSetImpl( matchedResults);
            return resultSet;
        }
    }
}
