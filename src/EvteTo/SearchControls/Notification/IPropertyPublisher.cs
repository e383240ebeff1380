using System;
using EvteTo.SearchControls.Common;

namespace EvteTo.SearchControls.Notification
{
	/// <summary>
	/// Summary description for IPropertyPublisher.
	/// </summary>
	public interface IPropertyPublisher
	{
		/// <summary>
		/// Signals the property value has changed
		/// </summary>
		event EventHandler<PropertyInfoEventArgs> PropertyInfoChanged;
	}
}
