/*
 * Identity made of an id string and a scope string.
 */
#region Using Directives


#endregion

namespace VpxClient.Licensing.InMemoryModel
{
   public interface UniqueId
   {
      string Id { get; }
      string Scope { get; }
   }
}
