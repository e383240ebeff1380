/*
 * Column creator for providers that are neither an exact folder nor a service; it names each
 * column after its property path.
 */
namespace VimSearchUI.Result.Impl
{
   using EvteTo.VimServices.Search;

   using QuabeVia;
   using QuabeVia.Utils;

   /// <summary>
   /// The default result column creator.
   /// </summary>
   internal class DefaultResultColumnCreatorImpl : ResultColumnCreatorBase
   {
      protected override string GetHeaderName(PropertyDescriptor propDescriptor, object propertyProvider, ReadOnlyList<PropertyValue> properties)
      {
         PropertyPath pathSpec = propDescriptor.PathSpec;
         // The path's text is preferred; the descriptor's full title is used only when the
         // descriptor has no path.
         string result = pathSpec != null ? pathSpec.ToString() : propDescriptor.FullTitle;
         return result;
      }
   }
}
