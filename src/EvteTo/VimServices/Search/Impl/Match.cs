using System.Xml;

namespace EvteTo.VimServices.Search.Impl {
   /// <summary>
   /// A wrapper for a single XML metadata "document" element of a search result.
   /// The wrapper provides a caching JIT calculation of the uri field
   /// which exposes the underlying observed managed object's id and type values.
   /// </summary>
   internal class Match {
      private readonly XmlNode _item;
      private string _moId;
      private string _moType;
      private string _serverUuid;
      private string _uri;

      private void ProcessUri() {
         XmlAttribute uriAdapter = _item.Attributes["qs:id"];
         if(uriAdapter != null)	{
            // The id must have exactly five colon-separated parts. For example, "a:b:Host:42:u1"
            // gives type "Host", id "42" and source "u1". Any other shape leaves every field null.
            string[] idParts = uriAdapter.Value.Split(':');
            if(idParts.Length == 5)	{
               _uri = uriAdapter.Value;
               _moType = idParts[2];
               _moId = idParts[3];
               _serverUuid = idParts[4];
            }
         }
      }

      /// <summary>
      /// Nothing is parsed at construction; parsing happens on first property read.
      /// </summary>
      public Match(XmlNode item) {
         _item = item;
      }

      public string Uri {
         get {
            // The id is parsed lazily. When it is absent or malformed, it is parsed again on every
            // read.
            if(_uri == null) {
               ProcessUri();
            }
            return _uri;
         }
      }

      public string MoId {
         get {
            if(_moId == null) {
               ProcessUri();
            }
            return _moId;
         }
      }

      public string MoType {
         get {
            if(_moType == null) {
               ProcessUri();
            }
            return _moType;
         }
      }

      public string SourceId {
         get {
            if(_serverUuid == null) {
               ProcessUri();
            }
            return _serverUuid;
         }
      }

      public XmlNode Content {
         get { return _item; }
      }
   }
}
