using System;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Describes a relationship from one searchable type, through one of its properties, to
   /// another.
   /// </summary>
   public interface TypeRelationDescriptor
   {
      string Id { get; }
      string Title { get; }
      Type RelationshipSource { get; }
      Type RelationshipTarget { get; }
   }
}
