/*
 * Exception for an invalid wizard configuration. The protected constructor lets it be rebuilt from
 * serialized data, as the Serializable attribute requires.
 */
using System;
using System.Runtime.Serialization;
namespace VpxClient.DVS.DVSWizard.Engine
{
    [Serializable]
    public class DvsWizardConfigurationException : Exception
    {
        public DvsWizardConfigurationException(string message) : base(message)
        {
        }
        protected DvsWizardConfigurationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
