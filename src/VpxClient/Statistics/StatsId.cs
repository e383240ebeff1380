/*
 * Statistic identifiers numbered from Usage as 0, with None last. Because members are unnumbered,
 * inserting one shifts the numeric value of every later member.
 */
namespace VpxClient.Statistics
{
   public enum StatsId
   {
      Usage,
      HostMaximum,
      GuestMaximum,
      Demand,
      OverheadReservation,
      MaximumReservationComponent,
      OverheadConsumption,
      Private,
      Shared,
      Swapped,
      Ballooned,
      Configured,
      WorstCaseAllocation,
      Entitlement,
      DrsOverheadLimit,
      Reservation,
      Shares,
      SharesLevel,
      Limit,
      ActiveMemory,
      Unaccessed,
      CompressedMemory,
      None
   };
}
