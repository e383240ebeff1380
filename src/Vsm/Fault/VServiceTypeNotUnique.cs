using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using VimCbt = QuabeVia;

namespace Vsm.Fault
{
   [Serializable]
      [VimCbt.VmodlVersionAttribute("vsm.version.version1")]
      public class VServiceTypeNotUnique : VServiceManagerFault
   {
      
      #region Constructors
      /// <summary>
      /// The default constructor.
      /// </summary>
      
      protected internal VServiceTypeNotUnique()
      {
      }
      
      /// <summary>
      /// Construct a VServiceTypeNotUnique with a message.
      /// </summary>
      /// <param name="message">
      /// Message indicating why VServiceTypeNotUnique was thrown.
      /// </param>
      public VServiceTypeNotUnique(string message) : base(message)
      {
      }
      
      /// <summary>
      /// Construct a VServiceTypeNotUnique with a message and an inner Exception.
      /// </summary>
      /// <param name="message">
      /// Message indicating why VServiceTypeNotUnique was thrown.
      /// </param>
      /// <param name="inner">
      /// The exception which cause VServiceTypeNotUnique to be thrown.
      /// </param>
      protected VServiceTypeNotUnique(string message, Exception inner)
          : base(message, inner)
      {
      }

#if !WINDOWS_PHONE
      /// <summary>
      /// Construct a VServiceTypeNotUnique from a serialized stream.
      /// </summary>
      /// <param name="info">
      /// The data for deserializing the value.
      /// </param>
      /// <param name="context">
      /// The source for this deserialization.
      /// </param>
      ///
      protected VServiceTypeNotUnique(
          SerializationInfo info, StreamingContext context
      ) : base (info, context)
      {
      }
#endif

      #endregion

   }
}
