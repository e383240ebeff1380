/*
 * Issue data types, each describing one problem kind, derived from one of three base kinds:
 * VmNotDeployed, VibNotInstalled or VmPoweredOff. A subclass adds at most one field, either a
 * download URL string or a Network reference; otherwise it has only a typed NewInstance factory.
 * Each issue type is paired with a typed list wrapper over ArrayObject, which casts elements on
 * read and narrows the parameter types of Append, Insert and Remove.
 */
using System;
using System.Collections;

using QuabeVia;
using Vmomi;
namespace Eam.Issue {
   /// <summary>
   /// Adds a download URL to the VmNotDeployed base, so code that tests for VmNotDeployed also
   /// matches this type.
   /// </summary>
   [Serializable]
   [VmodlVersionAttribute("eam.version.version1")]
   public class CannotAccessAgentOVF :
      VmNotDeployed
   {
      
      /// <summary>
      /// Starts as an empty string rather than null. Unlike the optional fields in
      /// Agency.ConfigInfo it has no OptionalAttribute, so reading it before it is set still gives
      /// a non-null string.
      /// </summary>
      protected string mDownloadUrl = "";
      [FilteredAs("downloadUrl")]
      public string DownloadUrl {
         set { mDownloadUrl = value; }
         get { return mDownloadUrl; }
      }
      
      /// <summary>
      /// The new modifier hides the inherited factory so the result is typed to this class; the
      /// cast throws if New returns another type.
      /// </summary>
      public static new Eam.Issue.CannotAccessAgentOVF NewInstance()
      {
         return (Eam.Issue.CannotAccessAgentOVF) New(typeof(Eam.Issue.CannotAccessAgentOVF));
      }
   }
   
   [Serializable]
   public class CannotAccessAgentOVFArray : ArrayObject
   {
    
      public CannotAccessAgentOVFArray() : base() {}
      public CannotAccessAgentOVFArray(int capacity) : base(capacity) {}
      public CannotAccessAgentOVFArray(CannotAccessAgentOVF[] c) : base((ICollection) c) {}
    
      /// <summary>
      /// Lets a CannotAccessAgentOVF[] be used where this list type is expected, by running the
      /// array constructor.
      /// </summary>
      public static implicit operator CannotAccessAgentOVFArray (CannotAccessAgentOVF[] rhs)
      {
         return new CannotAccessAgentOVFArray(rhs);
      }
    
      /// <summary>
      /// Read-only typed indexer; an element of another type stored through the base throws
      /// InvalidCastException here.
      /// </summary>
      public new CannotAccessAgentOVF this[int index] {
         get { return (CannotAccessAgentOVF) GetElement(index); }
      }
    
      public void Append(CannotAccessAgentOVF item) 
      {
         base.Append(item);
      }
    
      public void Insert(int index, CannotAccessAgentOVF val)
      {
         base.Insert(index, val);
      }
          
      public void Remove(CannotAccessAgentOVF item)
      {
         base.Remove(item);
      }
   }   
   
   /// <summary>
   /// Same shape as CannotAccessAgentOVF but derived from VibNotInstalled, so the two do not share
   /// a base through which their DownloadUrl could be read in common.
   /// </summary>
   [Serializable]
   [VmodlVersionAttribute("eam.version.version1")]
   public class CannotAccessAgentVib :
      VibNotInstalled
   {
      
      /// <summary>
      /// A separate field from the one in CannotAccessAgentOVF; both start empty and are set
      /// independently.
      /// </summary>
      protected string mDownloadUrl = "";
      [FilteredAs("downloadUrl")]
      public string DownloadUrl {
         set { mDownloadUrl = value; }
         get { return mDownloadUrl; }
      }
      
      public static new Eam.Issue.CannotAccessAgentVib NewInstance()
      {
         return (Eam.Issue.CannotAccessAgentVib) New(typeof(Eam.Issue.CannotAccessAgentVib));
      }
   }
   
   [Serializable]
   public class CannotAccessAgentVibArray : ArrayObject
   {
    
      public CannotAccessAgentVibArray() : base() {}
      public CannotAccessAgentVibArray(int capacity) : base(capacity) {}
      public CannotAccessAgentVibArray(CannotAccessAgentVib[] c) : base((ICollection) c) {}
    
      public static implicit operator CannotAccessAgentVibArray (CannotAccessAgentVib[] rhs)
      {
         return new CannotAccessAgentVibArray(rhs);
      }
    
      public new CannotAccessAgentVib this[int index] {
         get { return (CannotAccessAgentVib) GetElement(index); }
      }
    
      public void Append(CannotAccessAgentVib item) 
      {
         base.Append(item);
      }
    
      public void Insert(int index, CannotAccessAgentVib val)
      {
         base.Insert(index, val);
      }
          
      public void Remove(CannotAccessAgentVib item)
      {
         base.Remove(item);
      }
   }   
   
   /// <summary>
   /// Carries no data beyond its base, so the type alone names the problem and the typed factory is
   /// its only member.
   /// </summary>
   [Serializable]
   [VmodlVersionAttribute("eam.version.version1")]
   public class IncompatibleHostVersion :
      VmNotDeployed
   {
      
      public static new Eam.Issue.IncompatibleHostVersion NewInstance()
      {
         return (Eam.Issue.IncompatibleHostVersion) New(typeof(Eam.Issue.IncompatibleHostVersion));
      }
   }
   
   [Serializable]
   public class IncompatibleHostVersionArray : ArrayObject
   {
    
      public IncompatibleHostVersionArray() : base() {}
      public IncompatibleHostVersionArray(int capacity) : base(capacity) {}
      public IncompatibleHostVersionArray(IncompatibleHostVersion[] c) : base((ICollection) c) {}
    
      public static implicit operator IncompatibleHostVersionArray (IncompatibleHostVersion[] rhs)
      {
         return new IncompatibleHostVersionArray(rhs);
      }
    
      public new IncompatibleHostVersion this[int index] {
         get { return (IncompatibleHostVersion) GetElement(index); }
      }
    
      public void Append(IncompatibleHostVersion item) 
      {
         base.Append(item);
      }
    
      public void Insert(int index, IncompatibleHostVersion val)
      {
         base.Insert(index, val);
      }
          
      public void Remove(IncompatibleHostVersion item)
      {
         base.Remove(item);
      }
   }   
   
   /// <summary>
   /// Derived from VmPoweredOff rather than VmNotDeployed, and records the network involved.
   /// </summary>
   [Serializable]
   [VmodlVersionAttribute("eam.version.version1")]
   public class InsufficientIpAddresses :
      VmPoweredOff
   {
      
      /// <summary>
      /// No initializer, so the reference stays null until set, unlike DownloadUrl above, which
      /// starts non-null.
      /// </summary>
      protected Vmomi.Network mNetwork;
      [FilteredAs("network")]
      public Vmomi.Network Network {
         set { mNetwork = value; }
         get { return mNetwork; }
      }
      
      public static new Eam.Issue.InsufficientIpAddresses NewInstance()
      {
         return (Eam.Issue.InsufficientIpAddresses) New(typeof(Eam.Issue.InsufficientIpAddresses));
      }
   }
   
   [Serializable]
   public class InsufficientIpAddressesArray : ArrayObject
   {
    
      public InsufficientIpAddressesArray() : base() {}
      public InsufficientIpAddressesArray(int capacity) : base(capacity) {}
      public InsufficientIpAddressesArray(InsufficientIpAddresses[] c) : base((ICollection) c) {}
    
      public static implicit operator InsufficientIpAddressesArray (InsufficientIpAddresses[] rhs)
      {
         return new InsufficientIpAddressesArray(rhs);
      }
    
      public new InsufficientIpAddresses this[int index] {
         get { return (InsufficientIpAddresses) GetElement(index); }
      }
    
      public void Append(InsufficientIpAddresses item) 
      {
         base.Append(item);
      }
    
      public void Insert(int index, InsufficientIpAddresses val)
      {
         base.Insert(index, val);
      }
          
      public void Remove(InsufficientIpAddresses item)
      {
         base.Remove(item);
      }
   }   
   
   /// <summary>
   /// Another data-less subclass of VmNotDeployed; only its type distinguishes it.
   /// </summary>
   [Serializable]
   [VmodlVersionAttribute("eam.version.version1")]
   public class InsufficientResources :
      VmNotDeployed
   {
      
      public static new Eam.Issue.InsufficientResources NewInstance()
      {
         return (Eam.Issue.InsufficientResources) New(typeof(Eam.Issue.InsufficientResources));
      }
   }
   
   [Serializable]
   public class InsufficientResourcesArray : ArrayObject
   {
    
      public InsufficientResourcesArray() : base() {}
      public InsufficientResourcesArray(int capacity) : base(capacity) {}
      public InsufficientResourcesArray(InsufficientResources[] c) : base((ICollection) c) {}
    
      public static implicit operator InsufficientResourcesArray (InsufficientResources[] rhs)
      {
         return new InsufficientResourcesArray(rhs);
      }
    
      public new InsufficientResources this[int index] {
         get { return (InsufficientResources) GetElement(index); }
      }
    
      public void Append(InsufficientResources item) 
      {
         base.Append(item);
      }
    
      public void Insert(int index, InsufficientResources val)
      {
         base.Insert(index, val);
      }
          
      public void Remove(InsufficientResources item)
      {
         base.Remove(item);
      }
   }   
   
   /// <summary>
   /// Also adds nothing to VmNotDeployed; code that needs to tell it apart from
   /// InsufficientResources must test the exact type.
   /// </summary>
   [Serializable]
   [VmodlVersionAttribute("eam.version.version1")]
   public class InsufficientSpace :
      VmNotDeployed
   {
      
      public static new Eam.Issue.InsufficientSpace NewInstance()
      {
         return (Eam.Issue.InsufficientSpace) New(typeof(Eam.Issue.InsufficientSpace));
      }
   }
   
   [Serializable]
   public class InsufficientSpaceArray : ArrayObject
   {
    
      public InsufficientSpaceArray() : base() {}
      public InsufficientSpaceArray(int capacity) : base(capacity) {}
      public InsufficientSpaceArray(InsufficientSpace[] c) : base((ICollection) c) {}
    
      public static implicit operator InsufficientSpaceArray (InsufficientSpace[] rhs)
      {
         return new InsufficientSpaceArray(rhs);
      }
    
      public new InsufficientSpace this[int index] {
         get { return (InsufficientSpace) GetElement(index); }
      }
    
      public void Append(InsufficientSpace item) 
      {
         base.Append(item);
      }
    
      public void Insert(int index, InsufficientSpace val)
      {
         base.Insert(index, val);
      }
          
      public void Remove(InsufficientSpace item)
      {
         base.Remove(item);
      }
   }   
   
   /// <summary>
   /// Has the same Network field shape as InsufficientIpAddresses but declares its own copy, since
   /// neither class derives from the other.
   /// </summary>
   [Serializable]
   [VmodlVersionAttribute("eam.version.version1")]
   public class MissingAgentIpPool :
      VmPoweredOff
   {
      
      protected Vmomi.Network mNetwork;
      [FilteredAs("network")]
      public Vmomi.Network Network {
         set { mNetwork = value; }
         get { return mNetwork; }
      }
      
      public static new Eam.Issue.MissingAgentIpPool NewInstance()
      {
         return (Eam.Issue.MissingAgentIpPool) New(typeof(Eam.Issue.MissingAgentIpPool));
      }
   }
   
   [Serializable]
   public class MissingAgentIpPoolArray : ArrayObject
   {
    
      public MissingAgentIpPoolArray() : base() {}
      public MissingAgentIpPoolArray(int capacity) : base(capacity) {}
      /// <summary>
      /// The implicit conversion below runs this constructor.
      /// </summary>
      public MissingAgentIpPoolArray(MissingAgentIpPool[] c) : base((ICollection) c) {}
    
      public static implicit operator MissingAgentIpPoolArray (MissingAgentIpPool[] rhs)
      {
         return new MissingAgentIpPoolArray(rhs);
      }
    
      public new MissingAgentIpPool this[int index] {
         get { return (MissingAgentIpPool) GetElement(index); }
      }
    
      public void Append(MissingAgentIpPool item) 
      {
         base.Append(item);
      }
    
      public void Insert(int index, MissingAgentIpPool val)
      {
         base.Insert(index, val);
      }
          
      /// <summary>
      /// Typed like Append and Insert; the base ArrayObject decides which matching element is
      /// removed.
      /// </summary>
      public void Remove(MissingAgentIpPool item)
      {
         base.Remove(item);
      }
   }   
   
   
}
