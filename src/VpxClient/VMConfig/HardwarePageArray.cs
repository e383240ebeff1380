/*
 * ArrayList whose hiding indexer casts each element to HardwarePage and whose Add overload takes
 * one; inherited members still accept any object, and reading such an entry through this indexer
 * throws InvalidCastException.
 */
using System.Collections;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// HardwarePageArray is a strongly-typed ArrayList containing
   /// HardwarePages.
   /// </summary>
   public class HardwarePageArray : ArrayList
   {
      #region Properties
      
      public new VpxClient.VMConfig.HardwarePage this[int index]
      {
         get
         {
            return (VpxClient.VMConfig.HardwarePage) base[index];
         }
      }
      
      #endregion
      
      #region Methods
      
      public void Add(VpxClient.VMConfig.HardwarePage p)
      {
         base.Add(p);
      }
      
      #endregion
   }
}
