/*
 * Property control that toggles general or advanced panels and can be marked as uplink.
 */
namespace VpxClient.DVS
{
  public interface GeneralPropertyControl
  {
     void ShowGeneralOrAdvancedPanel(bool showGeneral);
     void MarkAsUplink();
  }
}
