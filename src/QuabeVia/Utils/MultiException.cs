using System;
using System.Runtime.Serialization;
using QuabeVia.Utils;

namespace QuabeVia.Utils
{
    /// <summary>
    /// This exception type has an 'Exception[]' member to allow one exception object
    /// to serve as a container for multiple exceptions.  This type is useful for
    /// throwing more than one exception simultaneously, or if a function nests a number
    /// of exceptions before it throws.
    ///
    /// It also provides a standard 'Exception' mechanism for adorning an error condition
    /// with descriptive information.
    /// </summary>
    [Serializable]
    public class MultiException : Exception
    {
        private Exception[] _originalErrors;
        private string _msgPrefix;
        private bool _hasUserSuppliedMsg;

        /// <summary>
        /// Initializes a new instance of the MultiException class with serialized data.
        /// </summary>
        /// <param name="info">The SerializationInfo that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The StreamingContext that contains contextual information about the source or destination.</param>
        protected MultiException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The serialized names must match those written in GetObjectData.
            _originalErrors = (Exception[])info.GetValue("_originalErrors", typeof(Exception[]));
            _msgPrefix = info.GetString("_msgPrefix");
            _hasUserSuppliedMsg = info.GetBoolean("_hasUserSuppliedMsg");
        }

        /// <summary>
        /// Gets the <see cref="SerializationInfo"/> with information about the 
        /// <see cref="Exception"/>.
        /// </summary>
        /// <param name="info">Represents the serialization info object.</param>
        /// <param name="context">Represents the <see cref="StreamingContext"/> object.</param>
        [System.Security.Permissions.SecurityPermission(
            System.Security.Permissions.SecurityAction.Demand,
            SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("_originalErrors", _originalErrors);
            info.AddValue("_msgPrefix", _msgPrefix);
            info.AddValue("_hasUserSuppliedMsg", _hasUserSuppliedMsg);
        }
        


        /// <summary>
        /// Create a new instance of this exception type.  No error message is supplied, and therefore the
        /// 'Message' property of this object will form its message from the collection of exceptions that
        /// this one is containing.
        /// </summary>
        public MultiException() : base()
        {
        }

        /// <summary>
        /// Create a new instance of this exception type with an explicitly-supplied error message.  This
        /// error-message is exactly the message that will appear from the 'Message' property.  The
        /// param that is passed into this constructor will not be modified from the base exception's
        /// 'Message' member.
        /// </summary>
        public MultiException(string message)
            : base(message)
        {
            // A null or empty message leaves the message to be generated from OriginalErrors.
            if (!string.IsNullOrEmpty(message))
                _hasUserSuppliedMsg = true;
        }

        /// <summary>
        /// Get/set the array of exceptions that this multi-exception contains.
        /// </summary>
        public Exception[] OriginalErrors
        {
            get { return _originalErrors; }
            set { _originalErrors = value; }
        }

        /// <summary>
        /// An optiona message prefix that is used by the automatic generator of the 'Message' property of this exception object
        /// if there is no user supplied message.
        /// </summary>
        public string MsgPrefix
        {
            get { return _msgPrefix; }
            set { _msgPrefix = value; }
        }

        /// <summary>
        /// Return the user-supplied message if it exists.  Otherwise, autogenerate a message formed from
        /// the collection of exception objects contained in this one.
        /// </summary>
        public override string Message
        {
            get
            {
                if (_hasUserSuppliedMsg)
                    return base.Message;

                // With no inner errors, the message is just the type name, e.g. "MultiException".
                if (_originalErrors == null || _originalErrors.Length == 0)
                    return GetType().Name;

                string[] innerMessages = new string[_originalErrors.Length];
                int i = 0;
                foreach (Exception ex in _originalErrors)
                    innerMessages[i++] = ex.Message;
                string result = string.Empty;
                // For example, prefix "Save failed" with two errors gives "Save failed", then each
                // inner message on its own line.
                if (!string.IsNullOrEmpty(_msgPrefix))
                    result = _msgPrefix + "\r\n";
                result += string.Join(Environment.NewLine, innerMessages);
                return result;
            }
        }
    }
}
