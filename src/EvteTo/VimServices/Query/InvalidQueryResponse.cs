using System;
using System.Globalization;
using System.Net;
using System.Runtime.Serialization;

namespace EvteTo.VimServices.Query {

/// <summary>
/// The query web service answered with a status the client cannot use; the message is the status
/// line of the response.
/// </summary>
[Serializable]
public class InvalidQueryResponse : Exception {
   public InvalidQueryResponse(
                               HttpWebResponse response
                               )
      : base(string.Format(CultureInfo.InvariantCulture, "{0} {1}", (int)response.StatusCode, response.StatusDescription)) {
   }

   protected InvalidQueryResponse(
                                  SerializationInfo info,
                                  StreamingContext context
                                  )
       : base(info, context) {
   }
}
}
