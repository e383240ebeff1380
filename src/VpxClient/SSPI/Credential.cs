/*
 * Acquires a client-side credential handle from the Windows security package named by Package, for
 * the user running the process, and releases it on Dispose. A failed acquisition throws from the
 * constructor, so the constructor never returns without a handle.
 */
using System;
using System.Runtime.InteropServices;

namespace VpxClient.SSPI
{
   /// <summary>
   /// A Windows security package credential handle (secur32.dll). Where the platform has no
   /// security support provider, acquiring the handle throws.
   /// </summary>
   public abstract class Credential : IDisposable
   {
      public enum Package
      {
         NTLM,
         Kerberos,
      }

      internal const int SECPKG_CRED_OUTBOUND = 2;
      internal SecHandle Handle;

      /// <summary>
      /// The enum member's name becomes the package name passed to SSPI, so Kerberos asks for the
      /// "Kerberos" package. A null principal means the current logon's credentials, and the expiry
      /// time is read but dropped.
      /// </summary>
      protected Credential(Package package, int use)
      {
         long expiry;
         int status = AcquireCredentialsHandle(null, package.ToString(), use, IntPtr.Zero, IntPtr.Zero,
                                               IntPtr.Zero, IntPtr.Zero, out Handle, out expiry);
         if (status != 0)
         {
            throw new System.ComponentModel.Win32Exception(status);
         }
      }

      public void Dispose()
      {
         FreeCredentialsHandle(ref Handle);
      }

      [StructLayout(LayoutKind.Sequential)]
      internal struct SecHandle
      {
         public IntPtr Lower;
         public IntPtr Upper;
      }

      [DllImport("secur32.dll", CharSet = CharSet.Unicode)]
      static extern int AcquireCredentialsHandle(string principal, string package, int credentialUse,
         IntPtr logonId, IntPtr authData, IntPtr getKeyFn, IntPtr getKeyArgument,
         out SecHandle credential, out long expiry);

      [DllImport("secur32.dll")]
      static extern int FreeCredentialsHandle(ref SecHandle credential);
   }
}
