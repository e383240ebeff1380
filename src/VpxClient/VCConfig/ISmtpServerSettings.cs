/*
 * SMTP host and account as two bindable text fields.
 */
#region Using Directives

using VpxClient.Common.ControlBinding;

#endregion

namespace VpxClient.VCConfig
{
   public interface ISmtpServerSettings
   {
      ITextField SmtpServerHost { get; }
      ITextField SmtpServerAccount { get; }
   }
}
