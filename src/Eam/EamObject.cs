/*
 * Gives client code a typed proxy for a remote managed object. Each operation packs its arguments
 * into an object array and passes them, with a method descriptor from VmomiSupport.MetaTypes, to
 * the inherited InvokeMethod. The blocking form of each operation then casts the reply to its
 * declared return type. Each operation also has an Async-marked overload that takes a
 * MethodInvocationReturnHandler and returns the MethodInvocation from InvokeMethod. The nested
 * RuntimeInfo data object carries a status, a goal state, a list of issues and a reference to an
 * EamObject, and the Array classes wrap ArrayObject so elements are read back with their element
 * type instead of as object.
 */
namespace Eam {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Runtime.InteropServices;
    
    /// <remarks/>
    [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
    [System.SerializableAttribute()]
    public class EamObject : QuabeVia.ManagedObject {

        /// <remarks/>
        [System.SerializableAttribute()]
        
        [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
        public class RuntimeInfo : Vmomi.DynamicData {
            
            /// <summary>
            /// Kept as plain text and starts as an empty string. The setter takes any string, so
            /// values are not checked here against the names in the nested Status enum.
            /// </summary>
            [QuabeVia.FilteredAsAttribute("status")]
            public string Status_{
                get {
                    return this.mStatus_;
                }
                set {
                    this.mStatus_ = value;
                }
            }
            /// <remarks/>
            [QuabeVia.FilteredAsAttribute("issue")]
            [QuabeVia.OptionalAttribute()]
            public Eam.Issue.IssueArray Issue {
                // Marked optional, and mIssue has no initializer, so this is null until assigned;
                // callers reading it must allow for null.
                get {
                    return this.mIssue;
                }
                set {
                    this.mIssue = value;
                }
            }
            
            /// <summary>
            /// Same pattern as Status_: a string that defaults to empty and is not checked against
            /// the GoalState enum.
            /// </summary>
            [QuabeVia.FilteredAsAttribute("goalState")]
            public string GoalState_{
                get {
                    return this.mGoalState_;
                }
                set {
                    this.mGoalState_ = value;
                }
            }
            /// <remarks/>
            [QuabeVia.FilteredAsAttribute("entity")]
            public Eam.EamObject Entity {
                // Holds an EamObject proxy. It has no initializer, so it is null until assigned.
                get {
                    return this.mEntity;
                }
                set {
                    this.mEntity = value;
                }
            }
            
            /// <remarks/>
            [System.SerializableAttribute()]
            public class StatusArray : QuabeVia.ArrayObject {
                
                /// <summary>
                /// Typed wrapper over ArrayObject for Status enum values. The indexer unboxes the
                /// stored object, so an element of another type raises InvalidCastException.
                /// </summary>
                public StatusArray() {}
                public StatusArray(int capacity):base(capacity){}
                public StatusArray(Status[] c):base((ICollection)c){}
                /// <summary>
                /// Lets a Status[] be used where a StatusArray is expected, by passing it through
                /// the ICollection constructor.
                /// </summary>
                public static implicit operator StatusArray(Status[] rhs) {  return new StatusArray(rhs); }
                public Status this[int index] {
                    get {return (Status)GetElement(index);	    }
                }
                public void Append(Status item) { base.Append(item);}
                public void Insert(int index, Status val) {base.Insert(index, val);}
                public void Remove(Status item) {base.Remove(item);}
            }
            /// <remarks/>
            [System.SerializableAttribute()]
            public class GoalStateArray : QuabeVia.ArrayObject {
                
                /// <summary>
                /// Same wrapper shape as StatusArray, for GoalState values.
                /// </summary>
                public GoalStateArray() {}
                public GoalStateArray(int capacity):base(capacity){}
                public GoalStateArray(GoalState[] c):base((ICollection)c){}
                public static implicit operator GoalStateArray(GoalState[] rhs) {  return new GoalStateArray(rhs); }
                public GoalState this[int index] {
                    get {return (GoalState)GetElement(index);	    }
                }
                public void Append(GoalState item) { base.Append(item);}
                public void Insert(int index, GoalState val) {base.Insert(index, val);}
                public void Remove(GoalState item) {base.Remove(item);}
            }
            /// <summary>
            /// The backing fields are protected, so subclasses can set them without going through
            /// the property setters. Both string fields start empty rather than null.
            /// </summary>
            protected string mStatus_ = "";
            protected Eam.Issue.IssueArray  mIssue;
            protected string mGoalState_ = "";
            protected EamObject  mEntity;

            /// <summary>
            /// Creates the instance through QuabeVia.DataObject.New rather than the constructor,
            /// then casts the result. The cast throws InvalidCastException if New returns an object
            /// of another type.
            /// </summary>
            public static RuntimeInfo NewInstance() {
                return (RuntimeInfo)QuabeVia.DataObject.New(typeof(RuntimeInfo));
            }
            /// <remarks/>
            public enum Status {
                /// <remarks/>
                Green,
                /// <remarks/>
                Yellow,
                /// <remarks/>
                Red,
            }
            /// <remarks/>
            public enum GoalState {
                /// <remarks/>
                Enabled,
                /// <remarks/>
                Disabled,
                /// <remarks/>
                Uninstalled,
            }
}
        /// <remarks/>
        [System.SerializableAttribute()]
        public class RuntimeInfoArray : QuabeVia.ArrayObject {
            
            /// <summary>
            /// Typed list of RuntimeInfo. Append, Insert and Remove forward to ArrayObject, so bad
            /// indexes and absent items are handled however the base handles them.
            /// </summary>
            public RuntimeInfoArray() {}
            public RuntimeInfoArray(int capacity):base(capacity){}
            public RuntimeInfoArray(RuntimeInfo[] c):base((ICollection)c){}
            public static implicit operator RuntimeInfoArray(RuntimeInfo[] rhs) {  return new RuntimeInfoArray(rhs); }
            public RuntimeInfo this[int index] {
                get {return (RuntimeInfo)GetElement(index);	    }
            }
            public void Append(RuntimeInfo item) { base.Append(item);}
            public void Insert(int index, RuntimeInfo val) {base.Insert(index, val);}
            public void Remove(RuntimeInfo item) {base.Remove(item);}
        }
        /// <summary>
        /// The proxy has no public constructor; only this assembly or a derived class can create
        /// one.
        /// </summary>
        protected internal EamObject() {}
        /// <summary>
        /// Blocking call. The key array becomes the single element of the argument array, and the
        /// reply is cast to IntArray, so a reply of another type throws InvalidCastException.
        /// </summary>
        public QuabeVia.IntArray Resolve(QuabeVia.IntArray issueKey) {
            object[] args;
            object ret;
            object[] m1_p1 = new object[] {
                issueKey};
            args = m1_p1;

            ret = InvokeMethod(
                VmomiSupport.MetaTypes.Eam.EamObject.Resolve, args);
            return (QuabeVia.IntArray)ret;
        }
        
        /// <summary>
        /// Asynchronous form of Resolve. The same one-element argument array is sent along with
        /// handler h, and the MethodInvocation is returned as it comes, with no cast of any result.
        /// </summary>
        [QuabeVia.AsyncAttribute()]
        public QuabeVia.MethodInvocation Resolve(QuabeVia.IntArray issueKey, QuabeVia.MethodInvocationReturnHandler h) {
            object[] args;
            object[] m1_p1 = new object[] {
                issueKey};
            args = m1_p1;

            return InvokeMethod(
                h, VmomiSupport.MetaTypes.Eam.EamObject.Resolve, args);
        }
        /// <summary>
        /// Passes an empty argument array, not null, and gives the caller no value back.
        /// </summary>
        public void ResolveAll() {
            object[] args;
            object ret;
            object[] m1_p1 = new object[] {
                };
            args = m1_p1;

            ret = InvokeMethod(
                VmomiSupport.MetaTypes.Eam.EamObject.ResolveAll, args);
            return ;
        }
        
        /// <summary>
        /// Asynchronous ResolveAll. The argument array is empty, so the handler h is the only
        /// input.
        /// </summary>
        [QuabeVia.AsyncAttribute()]
        public QuabeVia.MethodInvocation ResolveAll(QuabeVia.MethodInvocationReturnHandler h) {
            object[] args;
            object[] m1_p1 = new object[] {
                };
            args = m1_p1;

            return InvokeMethod(
                h, VmomiSupport.MetaTypes.Eam.EamObject.ResolveAll, args);
        }
        /// <summary>
        /// issueKey is optional. The wrapper puts it into the argument array unchanged, null
        /// included, and casts the reply to IssueArray.
        /// </summary>
        public Eam.Issue.IssueArray QueryIssue([QuabeVia.OptionalAttribute()] QuabeVia.IntArray issueKey) {
            object[] args;
            object ret;
            object[] m1_p1 = new object[] {
                issueKey};
            args = m1_p1;

            ret = InvokeMethod(
                VmomiSupport.MetaTypes.Eam.EamObject.QueryIssue, args);
            return (Eam.Issue.IssueArray)ret;
        }
        
        /// <summary>
        /// Asynchronous counterpart of QueryIssue. It takes the same optional key argument and
        /// returns the MethodInvocation without casting a result.
        /// </summary>
        [QuabeVia.AsyncAttribute()]
        public QuabeVia.MethodInvocation QueryIssue([QuabeVia.OptionalAttribute()] QuabeVia.IntArray issueKey, QuabeVia.MethodInvocationReturnHandler h) {
            object[] args;
            object[] m1_p1 = new object[] {
                issueKey};
            args = m1_p1;

            return InvokeMethod(
                h, VmomiSupport.MetaTypes.Eam.EamObject.QueryIssue, args);
        }
    }
    /// <remarks/>
    [System.SerializableAttribute()]
    public class EamObjectArray : QuabeVia.ArrayObject {
        
        /// <summary>
        /// Typed list of EamObject proxies, built on ArrayObject in the same way as the nested
        /// wrappers.
        /// </summary>
        public EamObjectArray() {}
        public EamObjectArray(int capacity):base(capacity){}
        public EamObjectArray(EamObject[] c):base((ICollection)c){}
        public static implicit operator EamObjectArray(EamObject[] rhs) {  return new EamObjectArray(rhs); }
        public EamObject this[int index] {
            get {return (EamObject)GetElement(index);	    }
        }
        public void Append(EamObject item) { base.Append(item);}
        public void Insert(int index, EamObject val) {base.Insert(index, val);}
        public void Remove(EamObject item) {base.Remove(item);}
    }
}
