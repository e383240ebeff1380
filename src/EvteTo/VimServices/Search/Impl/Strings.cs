using QuabeVia.Utils;

namespace EvteTo.VimServices.Search.Impl
{
   /// <summary>
   /// The localized texts of the search service, read from the embedded string table.
   /// </summary>
   internal class Strings
   {
      private static readonly StringResourceRepository sResources =
         new StringResourceRepository("EvteTo.VimServices.Search.Impl.Strings", typeof(Strings).Assembly);

      /// <summary>
      /// Title of the keyword search constraint, which covers every text-searchable property.
      /// </summary>
      internal static string AllSearchablePropertiesTitle
      {
         get { return sResources.GetString("AllSearchablePropertiesTitle"); }
      }

      /// <summary>
      /// Format; {0} is the title of the property's type, {1} the title of the property.
      /// </summary>
      internal static string PropertyFullNameFormat
      {
         get { return sResources.GetString("PropertyFullNameFormat"); }
      }
   }
}
