/*
 * Flag, return-code and info types for a credential prompt.
 */
using System;

namespace VpxClient.Ovf.Import
{
   /// <summary>
   /// [Flags] lets these distinct powers of two combine with bitwise OR. 0x0020, 0x2000, 0x8000 and
   /// 0x10000 are unassigned, and with no zero member the default value has no name.
   /// </summary>
   [Flags]
   internal enum CredUiFlags
   {
      IncorrectPassword        = 0x0001,
      DoNotPersist             = 0x0002,
      RequestAdministrator     = 0x0004,
      ExcludeCertificates      = 0x0008,
      RequireCertificate       = 0x0010,
      ShowSaveCheckBox         = 0x0040,
      AlwaysShowUi             = 0x0080,
      RequireSmartcard         = 0x0100,
      PasswordOnlyOk           = 0x0200,
      ValidateUsername         = 0x0400,
      CompleteUsername         = 0x0800,
      Persist                  = 0x1000,
      ServerCredential         = 0x4000,
      ExpectConfirmation       = 0x20000,
      GenericCredentials       = 0x40000,
      UsernameTargetCredentials= 0x80000,
      KeepUsername             = 0x100000
   }

   /// <summary>
   /// Codes are not sequential, so casting an arbitrary integer can yield an unnamed value; NoError
   /// is 0 and the default.
   /// </summary>
   internal enum CredUiReturnCode
   {
      NoError = 0,
      ErrorCancelled = 1223,
      ErrorNoSuchLogonSession = 1312,
      ErrorNotFound = 1168,
      ErrorInvalidAccountName = 1315,
      ErrorInsufficientBuffer = 122,
      ErrorInvalidParameter = 87,
      ErrorInvalidFlags = 1004
   }

   /// <summary>
   /// C# structs use sequential layout by default, so this field order is kept if the struct is
   /// marshaled.
   /// </summary>
   internal struct CredUiInfo
   {
      internal Int32 Size;
      internal IntPtr ParentHandle;
      internal String MessageText;
      internal String CaptionText;
      internal IntPtr Banner;
   }
}
