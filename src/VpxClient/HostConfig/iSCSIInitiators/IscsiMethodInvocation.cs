/*
 * A MethodInvocation that the iSCSI adapter fills in by hand. Its ReturnType, ReturnValue and
 * Error setters write both a local field and the base class. The other members return fixed
 * values: a null target and stack trace, an empty action name and argument array, and a Cancel
 * that does nothing.
 */
using System;
using System.Diagnostics;
using QuabeVia;

namespace VpxClient.HostConfig.iSCSIInitiators
{
	internal class IscsiMethodInvocation : MethodInvocation
	{
		private Exception mError = null;
		private object mReturnValue = null;
		private Type mReturnType = null;
		private IscsiMethodInvocation()
		{
		}

		/// <summary>
		/// This is the only way to create an instance, because the constructor is private.
		/// </summary>
		public static IscsiMethodInvocation InstanceOf()
		{
			return new IscsiMethodInvocation();
		}


		#region Implementation of IMethodInvocation

		public void Cancel()
		{
			// Do nothing
		}

		public StackTrace StackTrace
		{
			get { return null; }
		}

		public String ActionName
		{
			get { return String.Empty; }
		}

		/// <summary>
		/// These members are declared without override, so they hide the base members. Code that
		/// holds a MethodInvocation reference reads the base values, which is why each setter
		/// updates both.
		/// </summary>
		public Type ReturnType
		{
			get { return mReturnType; }
			set { base.ReturnType = mReturnType = value; }
		}

		public bool ReturnNotificationEnabled
		{
			get { return false; }
			set { }
		}

		public ManagedObject Target
		{
			get { return null; }
		}

		public object[] Args
		{
			get { return new Object[0]; }
		}

		public object ReturnValue
		{
			get { return mReturnValue; }
			set 
			{
				// Null is rejected, so callers must check for a value before assigning it; the
				// Error setter below has the same rule.
				if( null == value)
					throw new System.ArgumentNullException( "ReturnValue setter - value is null");
				base.ReturnValue = mReturnValue = value; 
			}
		}

		public Exception Error
		{
			get { return mError; }
			set 
			{
				if( null == value)
					throw new System.ArgumentNullException( "Error setter - vlaue is null");
				base.Error = mError = value; 
			}
		}

		public QuabeVia.MethodName MethodName
		{
			get { return null; }
		}
		#endregion
	}
}
