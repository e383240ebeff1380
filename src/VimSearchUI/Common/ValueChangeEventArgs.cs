/*
 * Carries one object value, fixed at construction, to handlers of a value-change event.
 */
using System;

namespace VimSearchUI.Common
{
	public class ValueChangeEventArgs : EventArgs
	{
		private readonly object mNewValue;

		public ValueChangeEventArgs(object newValue)
		{
			this.mNewValue = newValue;
		}

		public object NewValue
		{
			get { return mNewValue; }
		}
	}
}
