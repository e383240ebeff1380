namespace VpxClientGraphics.DVS.Diagram.DVSViews
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// A physical adapter on an uplink (Id and Title its device), or, in assignment mode, the
   /// empty place of an uplink where the user may put one.
   /// </summary>
   public class AdapterView : DVSItemView
   {
      public AdapterView(string device, bool pnicAssignmentMode)
         : base(device, device)
      {
         PnicAssignmentMode = pnicAssignmentMode;
      }

      public bool PnicAssignmentMode { get; private set; }
   }
}
