/*
 * Converts DRS automation settings between a five-value local Level enum and the vSphere
 * DrsBehavior value plus an enabled flag, and builds the display text for a level. The conversions
 * are static. Display naming needs an instance that holds the cluster-wide level, because the
 * Default level is shown together with the cluster's own level.
 */
using System;

using QuabeVia;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS
{
	internal class DrsAutomation
	{
		public enum Level
		{
			Manual = 0,
			PartiallyAutomated = 1,
			Automated = 2,
			Default = 3,
			Disabled = 4
		};

		private Level mClusterLevel;

		public DrsAutomation(Level clusterLevel)
		{
			mClusterLevel = clusterLevel;
		}

		/// <summary>
		/// A false enabled gives Disabled whatever the behavior is, and a null enabled counts as
		/// enabled. A null behavior then gives Default, and any behavior not matched below throws.
		/// </summary>
		public static Level EnumFromDrsBehavior(Vmomi.Cluster.DrsConfigInfo.DrsBehavior? behavior, bool? enabled)
		{
			if(enabled != null && enabled == false)
				return Level.Disabled;

			if(behavior == null)
				return Level.Default;

			if(behavior == Vmomi.Cluster.DrsConfigInfo.DrsBehavior.fullyAutomated)
				return Level.Automated;

			if(behavior == Vmomi.Cluster.DrsConfigInfo.DrsBehavior.partiallyAutomated)
				return Level.PartiallyAutomated;

			if(behavior == Vmomi.Cluster.DrsConfigInfo.DrsBehavior.manual)
				return Level.Manual;

			throw new System.ApplicationException("Illegal Drs Behavior specified");
		}

		/// <summary>
		/// enabled is set to true up front and only Disabled turns it false. Default and Disabled
		/// both return a null behavior, so the flag is the only thing that tells them apart.
		/// </summary>
		public static Vmomi.Cluster.DrsConfigInfo.DrsBehavior? EnumToDrsBehavior(Level level, ref bool? enabled)
		{
			enabled = true;
			switch(level)
			{
				case Level.Default:
					return null;
				case Level.Automated:
					return Vmomi.Cluster.DrsConfigInfo.DrsBehavior.fullyAutomated;
				case Level.Manual:
					return Vmomi.Cluster.DrsConfigInfo.DrsBehavior.manual;
				case Level.PartiallyAutomated:
					return Vmomi.Cluster.DrsConfigInfo.DrsBehavior.partiallyAutomated;
				case Level.Disabled:
					enabled = false;
					return null;
			}
			VpxDebug.Assert(false);
			return null;
		}

		private static EnumList _automationLevels;

		/// <summary>
		/// The EnumList over Level is built on the first call and reused on later calls.
		/// </summary>
		public static string GetShortDisplayName(Level automationLevel) 
		{
			if (_automationLevels == null) {
				_automationLevels =  new EnumList(typeof(Level));
			}
			return _automationLevels.Val(automationLevel);
		}

		/// <summary>
		/// Only Default gets the cluster level appended. For example, Default with a cluster level
		/// of Automated gives "&lt;Default name&gt; (&lt;Automated name&gt;)".
		/// </summary>
		public string GetDisplayName(Level level)
		{
			string name = string.Empty;
			string thisName = GetShortDisplayName( level );
			if( Level.Default != level )
			{
				name = thisName;
			}
			else
			{
				string clusterName = GetShortDisplayName( mClusterLevel );
				name = String.Format( "{0} ({1})", thisName, clusterName );
			}
			return name;
		}
	}
}
