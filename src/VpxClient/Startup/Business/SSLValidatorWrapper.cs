/*
 * Adapts an object of any type to ISSLValidator by calling its public instance methods
 * ValidateCertificate and ValidateCertificateCallback by name through reflection. Create wraps the
 * object, and each method forwards its arguments and casts the returned value to bool. Any
 * exception on the way is traced and turned into false, so validation fails instead of throwing.
 * That covers a missing or mismatched method, a result that is null or not a bool, and an
 * exception thrown inside the target.
 */
using System;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using QuabeVia.Utils;
using QuabeVia.Utils.Net;

namespace VpxClient.Startup.Business
{
   /// <summary>
   /// Wrapper class to have access to the generally not available ISSLValidator interface.
   /// </summary>
   class SSLValidatorWrapper : ISSLValidator
   {
      /// <summary>
      /// Held as object, so whether the type has the matching methods is found out only on each
      /// call.
      /// </summary>
      private readonly object _validator;

      private SSLValidatorWrapper(object validator)
      {
         _validator = validator;
      }

      public static ISSLValidator Create(Object validator)
      {
         return new SSLValidatorWrapper(validator);
      }

      public bool ValidateCertificate(string cert)
      {
         try
         {
            object[] args = {cert};
            var validatorType = _validator.GetType();
            return (bool)validatorType.InvokeMember("ValidateCertificate",
                                                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
                                                    null, _validator, args);
         }
         catch (Exception e)
         {
            Log.Trace(e);
            return false;
         }
      }

      public bool ValidateCertificateCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
      {
         try
         {
            object[] args = { sender, certificate, chain, sslPolicyErrors };
            var validatorType = _validator.GetType();
            return (bool)validatorType.InvokeMember("ValidateCertificateCallback",
                                                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
                                                    null, _validator, args);
         }
         catch (Exception e)
         {
            Log.Trace(e);
            return false;
         }
      }
   }
}
