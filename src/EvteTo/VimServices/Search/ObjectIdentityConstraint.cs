namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Matches one given object.
   /// </summary>
   public interface ObjectIdentityConstraint : Constraint
   {
      object Target { get; set; }
   }
}
