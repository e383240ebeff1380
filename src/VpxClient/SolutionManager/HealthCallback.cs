/*
 * Callback pairing a status string with a SolutionInfo.
 */
#region Using Directives
using System;
#endregion

namespace VpxClient.SolutionManager
{
   public delegate void HealthCallback( String status,
      SolutionInfo solutionInfo );
}
