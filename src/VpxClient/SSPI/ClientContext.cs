/*
 * Runs the client side of an SSPI exchange through secur32's InitializeSecurityContext. The
 * constructor makes the first outgoing token at once. Each later call to Initialize passes the
 * server's reply together with the context handle kept from the previous call, and replaces Token.
 * Dispose releases that handle.
 */
using System;
using System.Runtime.InteropServices;

namespace VpxClient.SSPI
{
   /// <summary>
   /// The client side of an SSPI handshake. Token holds the token to send next; Initialize feeds
   /// the server's challenge and makes the next token, or null once the context is complete.
   /// </summary>
   public class ClientContext : IDisposable
   {
      [Flags]
      public enum ContextAttributeFlags
      {
         None = 0,
      }

      const int SECURITY_NATIVE_DREP = 0x10;
      const int SEC_I_CONTINUE_NEEDED = 0x00090312;
      const int SECBUFFER_TOKEN = 2;
      /// <summary>
      /// Every call allocates an output buffer of this many bytes (49152), and Token is cut down to
      /// the size the call reports.
      /// </summary>
      const int MAX_TOKEN_SIZE = 48 * 1024;

      readonly ClientCredential _credential;
      readonly string _servicePrincipalName;
      readonly ContextAttributeFlags _flags;
      Credential.SecHandle _context;
      bool _hasContext;

      public ClientContext(ClientCredential credential, string servicePrincipalName, ContextAttributeFlags flags)
      {
         _credential = credential;
         _servicePrincipalName = servicePrincipalName;
         _flags = flags;
         Initialize(null);
      }

      public byte[] Token { get; private set; }

      public void Initialize(byte[] serverToken)
      {
         byte[] output = new byte[MAX_TOKEN_SIZE];
         GCHandle outPin = GCHandle.Alloc(output, GCHandleType.Pinned);
         // A null server token is pinned as an empty array, so both handles can be freed the same
         // way in the finally block.
         GCHandle inPin = GCHandle.Alloc(serverToken ?? new byte[0], GCHandleType.Pinned);
         try
         {
            SecBuffer outBuffer = new SecBuffer { Size = output.Length, Type = SECBUFFER_TOKEN, Buffer = outPin.AddrOfPinnedObject() };
            SecBufferDesc outDesc = SecBufferDesc.For(ref outBuffer);
            SecBuffer inBuffer = new SecBuffer { Size = serverToken == null ? 0 : serverToken.Length, Type = SECBUFFER_TOKEN, Buffer = inPin.AddrOfPinnedObject() };
            SecBufferDesc inDesc = SecBufferDesc.For(ref inBuffer);
            int attributes;
            long expiry;
            int status;
            // The first call must pass no context and no input. Later calls continue the same
            // context, which the native call updates in place through _context.
            if (_hasContext)
            {
               status = InitializeSecurityContext(ref _credential.Handle, ref _context, _servicePrincipalName,
                  (int)_flags, 0, SECURITY_NATIVE_DREP, ref inDesc, 0, out _context, ref outDesc, out attributes, out expiry);
            }
            else
            {
               status = InitializeSecurityContext(ref _credential.Handle, IntPtr.Zero, _servicePrincipalName,
                  (int)_flags, 0, SECURITY_NATIVE_DREP, IntPtr.Zero, 0, out _context, ref outDesc, out attributes, out expiry);
               _hasContext = true;
            }
            // The native call writes the actual token size into the unmanaged copy of the buffer,
            // not into outBuffer, so the size is read back from there. For example, a 1200-byte
            // token leaves Size at 1200, and Token gets the first 1200 bytes of output.
            outBuffer = (SecBuffer)Marshal.PtrToStructure(outDesc.Buffers, typeof(SecBuffer));
            // Zero means the handshake is complete, and SEC_I_CONTINUE_NEEDED means another server
            // round is expected. Any other status becomes a Win32Exception.
            if (status != 0 && status != SEC_I_CONTINUE_NEEDED)
            {
               throw new System.ComponentModel.Win32Exception(status);
            }
            if (outBuffer.Size == 0)
            {
               Token = null;
            }
            else
            {
               Token = new byte[outBuffer.Size];
               Array.Copy(output, Token, outBuffer.Size);
            }
            Marshal.FreeHGlobal(outDesc.Buffers);
            Marshal.FreeHGlobal(inDesc.Buffers);
         }
         finally
         {
            outPin.Free();
            inPin.Free();
         }
      }

      /// <summary>
      /// Deletes the context only if one was created and clears the flag, so a second Dispose does
      /// nothing.
      /// </summary>
      public void Dispose()
      {
         if (_hasContext)
         {
            DeleteSecurityContext(ref _context);
            _hasContext = false;
         }
      }

      [StructLayout(LayoutKind.Sequential)]
      struct SecBuffer
      {
         public int Size;
         public int Type;
         public IntPtr Buffer;
      }

      [StructLayout(LayoutKind.Sequential)]
      struct SecBufferDesc
      {
         public int Version;
         public int Count;
         public IntPtr Buffers;

         /// <summary>
         /// Copies one buffer into newly allocated unmanaged memory. The caller owns that memory
         /// and must release it with FreeHGlobal, as Initialize does.
         /// </summary>
         public static SecBufferDesc For(ref SecBuffer buffer)
         {
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(SecBuffer)));
            Marshal.StructureToPtr(buffer, p, false);
            return new SecBufferDesc { Version = 0, Count = 1, Buffers = p };
         }
      }

      /// <summary>
      /// This overload is for the first call, where the context and input are passed as null
      /// pointers.
      /// </summary>
      [DllImport("secur32.dll", CharSet = CharSet.Unicode)]
      static extern int InitializeSecurityContext(ref Credential.SecHandle credential, IntPtr context,
         string targetName, int contextReq, int reserved1, int targetDataRep, IntPtr input, int reserved2,
         out Credential.SecHandle newContext, ref SecBufferDesc output, out int contextAttr, out long expiry);

      [DllImport("secur32.dll", CharSet = CharSet.Unicode)]
      static extern int InitializeSecurityContext(ref Credential.SecHandle credential, ref Credential.SecHandle context,
         string targetName, int contextReq, int reserved1, int targetDataRep, ref SecBufferDesc input, int reserved2,
         out Credential.SecHandle newContext, ref SecBufferDesc output, out int contextAttr, out long expiry);

      [DllImport("secur32.dll")]
      static extern int DeleteSecurityContext(ref Credential.SecHandle context);
   }
}
