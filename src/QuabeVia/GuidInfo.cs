namespace QuabeVia {
   /// <summary>
   /// What names a managed object across servers: the server's instance uuid, the object's wire
   /// type name and its id there. Its text is "Type:id", the key that the service of that server
   /// takes back in its ManagedObjects table.
   /// </summary>
   public class GuidInfo {
      private readonly string mType;
      private readonly string mId;

      public GuidInfo(string serverUuid, string type, string id) {
         mType = type;
         mId = id;
      }

      public override string ToString() {
         return mType + ":" + mId;
      }
   }
}
