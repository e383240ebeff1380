/*
 * Holds one last-accessed timestamp that callers read and overwrite freely.
 */
using System;
using System.Windows.Forms;

namespace VpxClient
{
   class RecycleableViewInfo
   {
      private DateTime _lastAccessedTime;
      public DateTime LastAccessedTime
      {
         // Stores the value as given, without checking or converting its DateTime kind.
         set
         {
            _lastAccessedTime = value;
         }
         get
         {
            return _lastAccessedTime;
         }
      }
   };
}
