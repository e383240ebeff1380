/*
 * Converts storage pod automation levels between enum values, the behaviour strings "manual" and
 * "automated", and display names. Display names come from an EnumList that is built on first use
 * and shared by all instances. Each instance holds one level, which is shown in brackets when the
 * Default name is displayed.
 */
using System;
using VpxClient.Common.Localization;

namespace VpxClient.StoragePod
{
	public class StoragePodAutomationLevel
	{
        /// <summary>
        /// Disabled is never produced by the string or int conversions here.
        /// </summary>
        public enum Level
		{
			Manual		= 0,
			Automated	= 1,
            Default     = 2,
            Disabled    = 3,
		};

		/// <summary>
		/// Created on the first GetShortDisplayName call.
		/// </summary>
		static private QuabeVia.EnumList mAutomationLevels;
		Level mPodAutomationLevel;

		public StoragePodAutomationLevel(Level podLevel)
		{
			mPodAutomationLevel = podLevel;
		}

		/// <summary>
		/// Null gives Manual. The string must match "automated" or "manual" exactly, so "Automated"
		/// or any other text gives Default.
		/// </summary>
		public static Level EnumFromStoragePodBehavior(String behavior)
		{
            Level retVal;

			if (behavior == null)
			{
				retVal = Level.Manual;
			}
			else if( behavior == GetBehaviourAsString(((int)Level.Automated)) )
			{
				retVal = Level.Automated;
			}
			else if (behavior == GetBehaviourAsString(((int)Level.Manual)))
			{
				retVal = Level.Manual;
			}
			else
			{
				retVal = Level.Default;
			}

			return retVal;
		}

		/// <summary>
		/// Any int other than 0 or 1, such as 2 or 3, gives Manual's name.
		/// </summary>
		static public string GetShortDisplayName(int level)
		{
			Level retVal = Level.Manual;

			switch(level)
			{
				case 0 :
						retVal = Level.Manual;
						break;
				case 1 :
						retVal = Level.Automated;
						break;
				default:
						break;
			}
			return GetShortDisplayName(retVal);
		}

		static public string GetShortDisplayName(Level automationLevel)
		{
			if(mAutomationLevels == null)
			{
				mAutomationLevels = new QuabeVia.EnumList(typeof(Level));
			}
			return mAutomationLevels.Val(automationLevel);
		}

		public string GetDisplayName(Level level)
		{
			string retStr = string.Empty;

			string str = GetShortDisplayName(level);

			if(Level.Default != level)
			{
				retStr = str;
			}
			else
			{
				// Handle the default cases specially
				string actualLevel = GetShortDisplayName(this.mPodAutomationLevel);

				// For example, with an instance level of Automated, this gives the Default name
				// followed by the Automated name in brackets.
				retStr = string.Format("{0} ({1})", str, actualLevel);
			}
			return retStr;

		}

		/// <summary>
		/// Any int other than 0 or 1, including 2 and 3, gives Manual.
		/// </summary>
		public static Level GetStoragePodBehaviour(int level)
		{
			switch(level)
			{
				case 0: return Level.Manual;
				case 1: return Level.Automated;
				default: return Level.Manual;
			}
		}

		public static string GetBehaviourAsString(int level)
		{
			switch(level)
			{
				case 0: return "manual";
				case 1: return "automated";
				default: return("manual");
			}
		}
	}
}
