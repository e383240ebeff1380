using EvteTo.SearchControls.Configuration;
using VimSearchUI.Formatting.Impl;

namespace VimSearchUI.Formatting
{
   /// <summary>
   /// The name formatter of each object type: its icons follow the object's state.
   /// </summary>
   internal static class FormattingFactory
   {
      /// <summary>
      /// The formatter of the type's names: hosts, datastores, networks, folders, and virtual
      /// machines for the rest.
      /// </summary>
      public static IResultCellFormatter CreateFormatter(SearchableType type)
      {
         switch (type)
         {
            case SearchableType.Host:
               return new HostNameFormatter();
            case SearchableType.Datastore:
               return new DatastoreNameFormatter();
            case SearchableType.Network:
               return new NetworkNameFormatter();
            case SearchableType.VMFolder:
               return new FolderNameFormatter();
            default:
               return new VMNameFormatter();
         }
      }
   }
}
