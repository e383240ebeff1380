/*
 * An immutable message tied to a host, with text, a type and a priority; a null host name or text
 * becomes an empty string. Equality and hash code use host name, text and type but ignore
 * priority, so two messages that differ only in priority count as the same.
 */
using System;

namespace VpxClient.HostConfig.iSCSIInitiators.IscsiMigration
{
    public class Message
    {
        readonly private string mText = string.Empty;
        readonly private string mHostName = string.Empty;
        readonly private eMessageType mMessageType = eMessageType.Null;
        /// <summary>
        /// Not part of Equals or GetHashCode.
        /// </summary>
        readonly private int mMessagePriority;

        public Message(string hostName, string text, eMessageType type, int priority)
        {
            mText = text ?? string.Empty;
            mHostName = hostName ?? string.Empty;
            mMessageType = type;
            mMessagePriority = priority;
        }

        /// <summary>
        /// Priority is left out of the comparison, so a hashed set keeps only the first of two
        /// messages that differ only in priority.
        /// </summary>
        public override bool Equals(object obj)
        {
            var msg = obj as Message;
            return msg != null && HostName == msg.HostName && Text == msg.Text && MessageType == msg.MessageType;
        }
        public override int GetHashCode()
        {
            // Built from the same three values Equals compares, so equal messages always hash
            // alike.
            return String.Format("{0} {1} {2}", HostName, Text, MessageType).GetHashCode();
        }

        public string HostName { get { return mHostName; } }

        public string Text { get { return mText; } }

        public eMessageType MessageType { get { return mMessageType; } }

        public int MessagePriority { get {return mMessagePriority;} }

        public enum eMessageType
        {
            Error,
            Warning,
            Null
        }
    }
}
