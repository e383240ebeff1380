/*
 * Plain mutable holder for an object reference handed to plugins: a WSDL type name paired with an
 * identifier, with no checks on either value.
 */
using EvteTo.VIClient.Plugins;

namespace VpxClient.PluginManager
{
  #region ManagedObjectReferenceImpl

    class ManagedObjectReferenceImpl : ManagedObjectReference
    {

        #region Properties
        public string WsdlTypeName
        {
            get
            {
                return mWsdlTypeName;
            }
            set
            {
                mWsdlTypeName = value;
            }
        }

        public string Id
        {
            get
            {
                return mId;
            }
            set
            {
                mId = value;
            }
        }

        #endregion
        #region Variables

        /// <summary>
        /// Both fields stay null until they are set.
        /// </summary>
        string mWsdlTypeName;
        string mId;
        #endregion
    }

    #endregion
}
