/*
 * Describes where install media lives (its path) and what kind it is. EasyInstall uses the kind to
 * choose between client connection and host backing.
 */
namespace VpxClient.GOSInstall
{
    using System;

    // Encapsules the media which will be used by EasyInstall
    public class EasyInstallMedia
    {
        private string mMediaLocation;
        private MediaType mType;

        public EasyInstallMedia()
        {
            mType = MediaType.Unknown;
            mMediaLocation = "";
        }

        public string MediaLocation
        {
            get
            {
                return mMediaLocation;
            }
            set
            {
                mMediaLocation = value;
            }
        }

        public MediaType Type
        {
            get
            {
                return mType;
            }
            set
            {
                mType = value;
            }
        }

        /// <summary>
        /// Client kinds are connected through the client callback, host kinds by editing the VM's
        /// drive backing; Unknown, the default, matches neither path.
        /// </summary>
        public enum MediaType
        {
            ClientCD,
            HostCD,
            ClientISO,
            HostISO,
            Unknown
        };

     }
}
