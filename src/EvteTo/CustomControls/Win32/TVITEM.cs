using System;
using System.Runtime.InteropServices;

namespace EvteTo.CustomControls.Win32
{
   /// <summary>
   /// The tree view item of the Windows tree view messages.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
   public struct TVITEM
   {
      public uint mask;
      public IntPtr hItem;
      public int state;
      public uint stateMask;
      public IntPtr pszText;
      public int cchTextMax;
      public int iImage;
      public int iSelectedImage;
      public int cChildren;
      public IntPtr lParam;
   }
}
