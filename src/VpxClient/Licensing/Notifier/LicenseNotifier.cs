/*
 * Supplies status bar colors and text, raises Changed, handles status bar clicks and takes a
 * disposing flag.
 */
#region Using Directives

using System;
using System.Drawing;

#endregion

namespace VpxClient.Licensing.Notifier
{
   internal interface LicenseNotifier
   {
      event EventHandler Changed;
      Color StatusBarBackColor { get; }
      Color StatusBarForeColor { get; }
      string StatusBarText { get; }
      void OnStatusBarClick();
      void Dispose( bool disposing );
   }
}
