using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvteTo.CustomControls.Win32
{
   /// <summary>
   /// The calls into the Windows user and kernel libraries the client makes. Where those
   /// libraries do not exist (Mono on other systems) each call does what the toolkit allows and
   /// otherwise reports failure the way the Windows call would: 0, false or a null handle.
   /// </summary>
   public static class WinUserCall
   {
      [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
      private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

      [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Ansi)]
      private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, int wParam, ref TVITEM lParam);

      [DllImport("user32.dll", EntryPoint = "WindowFromPoint")]
      private static extern IntPtr NativeWindowFromPoint(Point point);

      [DllImport("kernel32.dll", EntryPoint = "SetDllDirectory", CharSet = CharSet.Auto, SetLastError = true)]
      private static extern bool NativeSetDllDirectory(string path);

      [DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CharSet = CharSet.Auto, SetLastError = true)]
      private static extern IntPtr NativeLoadLibrary(string fileName);

      private static bool IsWindows
      {
         get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
      }

      public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
      {
         if (!IsWindows)
         {
            return IntPtr.Zero;
         }
         try
         {
            return NativeSendMessage(hWnd, msg, wParam, lParam);
         }
         catch (DllNotFoundException)
         {
            return IntPtr.Zero;
         }
         catch (EntryPointNotFoundException)
         {
            return IntPtr.Zero;
         }
      }

      public static IntPtr SendMessage(IntPtr hWnd, int msg, uint wParam, int lParam)
      {
         return SendMessage(hWnd, msg, new IntPtr(wParam), new IntPtr(lParam));
      }

      /// <summary>
      /// Without the Windows call, an item's state image set on a TreeViewEx is its check box.
      /// </summary>
      public static IntPtr SendMessage(IntPtr hWnd, TreeViewMessages msg, int wParam, ref TVITEM item)
      {
         if (!IsWindows)
         {
            TreeViewEx tree = Control.FromHandle(hWnd) as TreeViewEx;
            if (tree == null || msg != TreeViewMessages.SetItem || item.stateMask != (uint)TreeViewStates.StateImageMask)
            {
               return IntPtr.Zero;
            }
            tree.SetCheckBoxStateEx(TreeNode.FromHandle(tree, item.hItem), (TreeViewEx.CheckBoxStateEx)(item.state >> 12));
            return new IntPtr(1);
         }
         try
         {
            return NativeSendMessage(hWnd, (int)msg, wParam, ref item);
         }
         catch (DllNotFoundException)
         {
            return IntPtr.Zero;
         }
         catch (EntryPointNotFoundException)
         {
            return IntPtr.Zero;
         }
      }

      /// <summary>
      /// The window under point (screen coordinates). Without the Windows call, the innermost
      /// visible control of the open forms there.
      /// </summary>
      public static IntPtr WindowFromPoint(Point point)
      {
         if (IsWindows)
         {
            try
            {
               return NativeWindowFromPoint(point);
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
         }
         foreach (Form form in Application.OpenForms)
         {
            if (!form.Visible || !form.Bounds.Contains(point))
            {
               continue;
            }
            Control control = form;
            Control child = control.GetChildAtPoint(control.PointToClient(point), GetChildAtPointSkip.Invisible);
            while (child != null)
            {
               control = child;
               child = control.GetChildAtPoint(control.PointToClient(point), GetChildAtPointSkip.Invisible);
            }
            return control.Handle;
         }
         return IntPtr.Zero;
      }

      /// <summary>
      /// Adds path to the folders native libraries are loaded from; false where that is not
      /// possible.
      /// </summary>
      public static bool SetDllDirectory(string path)
      {
         if (!IsWindows)
         {
            return false;
         }
         try
         {
            return NativeSetDllDirectory(path);
         }
         catch (DllNotFoundException)
         {
            return false;
         }
         catch (EntryPointNotFoundException)
         {
            return false;
         }
      }

      /// <summary>
      /// Loads a native library; a null handle where it cannot be loaded.
      /// </summary>
      public static IntPtr LoadLibrary(string fileName)
      {
         if (!IsWindows)
         {
            return IntPtr.Zero;
         }
         try
         {
            return NativeLoadLibrary(fileName);
         }
         catch (DllNotFoundException)
         {
            return IntPtr.Zero;
         }
         catch (EntryPointNotFoundException)
         {
            return IntPtr.Zero;
         }
      }
   }
}
