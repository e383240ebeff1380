using System.Drawing;

namespace EvteTo.SearchControls.Configuration {
   /// <summary>
   /// Icons are addressed by integer index, and SearchObjectType.IconIndex stores such an index.
   /// </summary>
   public interface IconList
   {
      /// <summary>
      /// Gets the specified icon
      /// </summary>
      /// <param name="index">Icon index</param>
      /// <returns>The specified icon</returns>
      Image this[int index] {
         get;
      }

      /// <summary>
      /// Gets the composed icons
      /// </summary>
      /// <remarks>The user owns this bitmap</remarks>
      Bitmap ComposedBitmap {
         // Per the existing remark, the caller owns the returned bitmap and is responsible for
         // disposing it.
         get;
      }

      /// <summary>
      /// Gets the number of icons in the list
      /// </summary>
      int Count {
         get;
      }

      /// <summary>
      /// Adds the specified icon
      /// </summary>
      /// <param name="icon">The icon to add</param>
      /// <param name="transparentColor">The icon's tranparent color</param>
      /// <returns>The new icon index</returns>
      int Add (Image icon, Color transparentColor);

      /// <summary>
      /// Clearing the list makes any index stored elsewhere stale.
      /// </summary>
      void Clear();

   }
}
