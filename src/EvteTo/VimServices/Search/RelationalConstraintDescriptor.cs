namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Describes a constraint over related objects.
   /// </summary>
   public interface RelationalConstraintDescriptor : ConstraintDescriptor
   {
   }
}
