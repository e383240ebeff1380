/*
 * Menu ids for port group and port menus, numbered from 1, and a two-state flag.
 */
using Vmomi;

namespace VpxClient.DVS
{
   public enum PGMenuId
   {
      NEWPG = 1
   }

   public enum PortMenuId
   {
      PMI_EDITPROPERTIES = 1,
      PMI_REFRESHPORTSTATE,
      PMI_REFRESH_MULTIPLE_PORTSTATE		
   }

   public enum State
   {
      Disabled,
      Enabled
   }
}
