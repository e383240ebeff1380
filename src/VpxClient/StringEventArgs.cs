/*
 * Event arguments that hold one string, set in the constructor.
 */
using System;

namespace VpxClient
{
	public class StringEventArgs : System.EventArgs
	{
		private string str;
		public StringEventArgs(string s) 
		{ 
			this.str = s;
		}
	}
}
