using System;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by type descriptors.
   /// </summary>
   internal interface TypeDescriptorInternal
   {
      /// <summary>
      /// Type that is being described.
      /// </summary>
      Type Type { get; set; }


      /// <summary>
      /// Alias that identifies this type throughout the system.
      /// </summary>
      string Alias { get; set; }


      /// <summary>
      /// User presentable representation of the type.
      /// </summary>
      string Title { get; set; }
   }
}
