/*
 * Defines the fault classes of the Eam.Fault namespace and a typed ArrayObject list for each, plus
 * further lists for InvalidAgencyScope, InvalidLogin, NoConnectionToVCenter and NotAuthorized.
 * EamFault extends QuabeVia.MethodFault and EamRuntimeFault extends QuabeVia.RuntimeFault.
 * InvalidUrl derives from EamFault and adds fields that describe how a URL failed. Each fault
 * class uses one constructor pattern: a parameterless constructor limited to the assembly and
 * subclasses, a public message constructor, and protected constructors for an inner exception and
 * for serialization. The list wrappers share one shape: they cast on read and forward Append,
 * Insert and Remove to the base class.
 */
namespace Eam.Fault {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Runtime.InteropServices;
    
    /// <remarks/>
    [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
    [System.SerializableAttribute()]
    public class EamFault : QuabeVia.MethodFault { 
        /// <summary>
        /// Protected internal, so only this assembly and subclasses such as InvalidUrl can create a
        /// fault without a message.
        /// </summary>
        protected internal EamFault() {}
        /// <summary>
        /// The only public way to build an EamFault; the message is passed straight to MethodFault.
        /// </summary>
        public EamFault(String message):base(message){ }
        /// <summary>
        /// Protected, so only subclasses can wrap an inner exception.
        /// </summary>
        protected EamFault(String message, Exception inner):base(message,inner){}
        /// <summary>
        /// Serialization constructor in the standard form that takes SerializationInfo and
        /// StreamingContext. It passes both unchanged to the base class.
        /// </summary>
        protected EamFault(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info,context){}
    }
    /// <remarks/>
    [System.SerializableAttribute()]
    public class EamFaultArray : QuabeVia.ArrayObject {
        
        /// <summary>
        /// Typed list of EamFault. The indexer's reference cast also accepts subclasses such as
        /// InvalidUrl.
        /// </summary>
        public EamFaultArray() {}
        public EamFaultArray(int capacity):base(capacity){}
        public EamFaultArray(EamFault[] c):base((ICollection)c){}
        /// <summary>
        /// This implicit conversion lets an EamFault[] be passed wherever an EamFaultArray is
        /// expected.
        /// </summary>
        public static implicit operator EamFaultArray(EamFault[] rhs) {  return new EamFaultArray(rhs); }
        public EamFault this[int index] {
            get {return (EamFault)GetElement(index);	    }
        }
        public void Append(EamFault item) { base.Append(item);}
        public void Insert(int index, EamFault val) {base.Insert(index, val);}
        public void Remove(EamFault item) {base.Remove(item);}
    }
}
namespace Eam.Fault {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Runtime.InteropServices;
    
    /// <remarks/>
    [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
    [System.SerializableAttribute()]
    public class EamRuntimeFault : QuabeVia.RuntimeFault { 
        /// <summary>
        /// Follows the same constructor pattern as EamFault, but derives from QuabeVia.RuntimeFault
        /// instead of MethodFault.
        /// </summary>
        protected internal EamRuntimeFault() {}
        public EamRuntimeFault(String message):base(message){ }
        protected EamRuntimeFault(String message, Exception inner):base(message,inner){}
        protected EamRuntimeFault(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info,context){}
    }
    /// <remarks/>
    [System.SerializableAttribute()]
    public class EamRuntimeFaultArray : QuabeVia.ArrayObject {
        
        /// <summary>
        /// Typed list of EamRuntimeFault, with the same forwarding members as EamFaultArray.
        /// </summary>
        public EamRuntimeFaultArray() {}
        public EamRuntimeFaultArray(int capacity):base(capacity){}
        public EamRuntimeFaultArray(EamRuntimeFault[] c):base((ICollection)c){}
        public static implicit operator EamRuntimeFaultArray(EamRuntimeFault[] rhs) {  return new EamRuntimeFaultArray(rhs); }
        public EamRuntimeFault this[int index] {
            get {return (EamRuntimeFault)GetElement(index);	    }
        }
        public void Append(EamRuntimeFault item) { base.Append(item);}
        public void Insert(int index, EamRuntimeFault val) {base.Insert(index, val);}
        public void Remove(EamRuntimeFault item) {base.Remove(item);}
    }
}
namespace Eam.Fault {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Runtime.InteropServices;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class InvalidAgencyScopeArray : QuabeVia.ArrayObject {
        
        /// <summary>
        /// Typed list whose indexer casts each stored element to InvalidAgencyScope. An element of
        /// another type raises InvalidCastException.
        /// </summary>
        public InvalidAgencyScopeArray() {}
        public InvalidAgencyScopeArray(int capacity):base(capacity){}
        public InvalidAgencyScopeArray(InvalidAgencyScope[] c):base((ICollection)c){}
        public static implicit operator InvalidAgencyScopeArray(InvalidAgencyScope[] rhs) {  return new InvalidAgencyScopeArray(rhs); }
        public InvalidAgencyScope this[int index] {
            get {return (InvalidAgencyScope)GetElement(index);	    }
        }
        public void Append(InvalidAgencyScope item) { base.Append(item);}
        public void Insert(int index, InvalidAgencyScope val) {base.Insert(index, val);}
        public void Remove(InvalidAgencyScope item) {base.Remove(item);}
    }
}
namespace Eam.Fault {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Runtime.InteropServices;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class InvalidLoginArray : QuabeVia.ArrayObject {
        
        /// <summary>
        /// Typed list of InvalidLogin elements, built the same way as the other fault lists.
        /// </summary>
        public InvalidLoginArray() {}
        public InvalidLoginArray(int capacity):base(capacity){}
        public InvalidLoginArray(InvalidLogin[] c):base((ICollection)c){}
        public static implicit operator InvalidLoginArray(InvalidLogin[] rhs) {  return new InvalidLoginArray(rhs); }
        public InvalidLogin this[int index] {
            get {return (InvalidLogin)GetElement(index);	    }
        }
        public void Append(InvalidLogin item) { base.Append(item);}
        public void Insert(int index, InvalidLogin val) {base.Insert(index, val);}
        public void Remove(InvalidLogin item) {base.Remove(item);}
    }
}
namespace Eam.Fault {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Runtime.InteropServices;
    
    /// <remarks/>
    [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
    [System.SerializableAttribute()]
    public class InvalidUrl : EamFault { 
        /// <summary>
        /// Uses EamFault's constructors. A fault created with only a message keeps the field
        /// defaults: an empty Url, all three flags false and no response code.
        /// </summary>
        protected internal InvalidUrl() {}
        public InvalidUrl(String message):base(message){ }
        protected InvalidUrl(String message, Exception inner):base(message,inner){}
        protected InvalidUrl(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info,context){}
        /// <summary>
        /// Defaults to an empty string rather than null.
        /// </summary>
        [QuabeVia.FilteredAsAttribute("url")]
        public string Url{
            get {
                return this.mUrl;
            }
            set {
                this.mUrl = value;
            }
        }
        /// <summary>
        /// The three flags are separate booleans. Nothing here makes them exclusive, so one fault
        /// can carry any combination of them.
        /// </summary>
        [QuabeVia.FilteredAsAttribute("malformedUrl")]
        public bool MalformedUrl{
            get {
                return this.mMalformedUrl;
            }
            set {
                this.mMalformedUrl = value;
            }
        }
        [QuabeVia.FilteredAsAttribute("unknownHost")]
        public bool UnknownHost{
            get {
                return this.mUnknownHost;
            }
            set {
                this.mUnknownHost = value;
            }
        }
        [QuabeVia.FilteredAsAttribute("connectionRefused")]
        public bool ConnectionRefused{
            get {
                return this.mConnectionRefused;
            }
            set {
                this.mConnectionRefused = value;
            }
        }
        /// <summary>
        /// Nullable and marked optional. Null means there is no value, which stays distinct from
        /// every number, including 0.
        /// </summary>
        [QuabeVia.FilteredAsAttribute("responseCode")]
        [QuabeVia.OptionalAttribute()]
        public System.Nullable<int> ResponseCode {
            get {
                return this.mResponseCode;
            }
            set {
                this.mResponseCode = value;
            }
        }
        /// <summary>
        /// Protected backing fields, so subclasses can set them without the property setters.
        /// </summary>
        protected string mUrl = "";
        protected bool mMalformedUrl;
        protected bool mUnknownHost;
        protected bool mConnectionRefused;
        /// <summary>
        /// Set to null explicitly, which is also the default for a Nullable&lt;int&gt; field.
        /// </summary>
        protected System.Nullable<int> mResponseCode = null;
    }
    /// <remarks/>
    [System.SerializableAttribute()]
    public class InvalidUrlArray : QuabeVia.ArrayObject {
        
        /// <summary>
        /// Typed list of InvalidUrl faults. Because the indexer's cast accepts subclasses, it also
        /// returns any type derived from InvalidUrl.
        /// </summary>
        public InvalidUrlArray() {}
        public InvalidUrlArray(int capacity):base(capacity){}
        public InvalidUrlArray(InvalidUrl[] c):base((ICollection)c){}
        public static implicit operator InvalidUrlArray(InvalidUrl[] rhs) {  return new InvalidUrlArray(rhs); }
        public InvalidUrl this[int index] {
            get {return (InvalidUrl)GetElement(index);	    }
        }
        public void Append(InvalidUrl item) { base.Append(item);}
        public void Insert(int index, InvalidUrl val) {base.Insert(index, val);}
        public void Remove(InvalidUrl item) {base.Remove(item);}
    }
}
namespace Eam.Fault {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Runtime.InteropServices;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class NoConnectionToVCenterArray : QuabeVia.ArrayObject {
        
        /// <summary>
        /// Typed list of NoConnectionToVCenter elements, with the same shape as the other fault
        /// lists.
        /// </summary>
        public NoConnectionToVCenterArray() {}
        public NoConnectionToVCenterArray(int capacity):base(capacity){}
        public NoConnectionToVCenterArray(NoConnectionToVCenter[] c):base((ICollection)c){}
        public static implicit operator NoConnectionToVCenterArray(NoConnectionToVCenter[] rhs) {  return new NoConnectionToVCenterArray(rhs); }
        public NoConnectionToVCenter this[int index] {
            get {return (NoConnectionToVCenter)GetElement(index);	    }
        }
        public void Append(NoConnectionToVCenter item) { base.Append(item);}
        public void Insert(int index, NoConnectionToVCenter val) {base.Insert(index, val);}
        public void Remove(NoConnectionToVCenter item) {base.Remove(item);}
    }
}
namespace Eam.Fault {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Runtime.InteropServices;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class NotAuthorizedArray : QuabeVia.ArrayObject {
        
        /// <summary>
        /// Typed list of NotAuthorized elements. Remove forwards to ArrayObject, so the base class
        /// decides how an item is matched.
        /// </summary>
        public NotAuthorizedArray() {}
        public NotAuthorizedArray(int capacity):base(capacity){}
        public NotAuthorizedArray(NotAuthorized[] c):base((ICollection)c){}
        public static implicit operator NotAuthorizedArray(NotAuthorized[] rhs) {  return new NotAuthorizedArray(rhs); }
        public NotAuthorized this[int index] {
            get {return (NotAuthorized)GetElement(index);	    }
        }
        public void Append(NotAuthorized item) { base.Append(item);}
        public void Insert(int index, NotAuthorized val) {base.Insert(index, val);}
        public void Remove(NotAuthorized item) {base.Remove(item);}
    }
}
