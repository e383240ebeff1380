namespace VpxClientGraphics.DVS.Diagram.Data
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// What the diagram keeps of one inventory object it shows.
   /// </summary>
   public class ManagedObjectProperties
   {
      public Vmomi.ManagedEntity ManagedObject { get; set; }

      public string Name { get; set; }

      /// <summary>
      /// The object's methods the server has disabled.
      /// </summary>
      public QuabeVia.MethodNameArray DisabledMethod { get; set; }
   }
}
