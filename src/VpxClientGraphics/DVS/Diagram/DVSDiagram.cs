using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClientGraphics.DVS.Diagram.Common;
using VpxClientGraphics.DVS.Diagram.Data;

namespace VpxClientGraphics.DVS.Diagram
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// The switch diagram control: an empty control holding the diagram's settings. The popup
   /// hooks are for the client to override; the stand-in draws no items, so no item is clicked
   /// and the Show...Popup calls find nothing to show.
   /// </summary>
   public class DVSDiagram : UserControl, ISwitchDirector
   {
      public DVSDiagram()
         : this(DiagramAlignment.Top)
      {
      }

      public DVSDiagram(DiagramAlignment alignment)
      {
         DiagramAlignment = alignment;
      }

      public event EventHandler<PnicEventArgs> OnPnicAdd;

      public event EventHandler<PnicEventArgs> OnPnicRemove;

      public event EventHandler<PnicEventArgs> OnPnicSelected;

      public bool AllowDragDrop { get; set; }

      public bool AutoHideSelection { get; set; }

      public bool CanvasAutoSize { get; set; }

      public DiagramAlignment DiagramAlignment { get; set; }

      public bool DVPortgroupsAvailable { get; set; }

      public DvsScrollBarVisibility HorizontalScrollBarPolicy { get; set; }

      public bool SelectionEnabled { get; set; }

      public bool ShowDetailsButtons { get; set; }

      public bool ShowSecondaryVMs { get; set; }

      /// <summary>
      /// The switch drawn; the views set it to null before an adapter fills the diagram.
      /// </summary>
      public object Switch { get; set; }

      public bool SwitchEditMode { get; set; }

      public float X { get; set; }

      public float Y { get; set; }

      /// <summary>
      /// Set while an adapter reads the switch; cleared when the adapter reports it is initialized.
      /// </summary>
      public bool Loading { get; set; }

      /// <summary>
      /// The width the diagram may use (the zoom widget covers the rest).
      /// </summary>
      public int EffectiveWidth { get; set; }

      /// <summary>
      /// The adapter that fills this diagram (set by the adapter).
      /// </summary>
      public DVSDiagramAdapter Adapter { get; internal set; }

      /// <summary>
      /// Whether an adapter has filled the diagram.
      /// </summary>
      public bool IsInitialized()
      {
         return Adapter != null && Adapter.Initialized;
      }

      public void ShowPopup(int portId)
      {
      }

      public void ShowDvsPopup()
      {
      }

      public void ShowPortgroupPopup(string portgroupName)
      {
      }

      public void ShowVnicPopup(string hostName, string vnicDevice)
      {
      }

      public void ShowVMPopup(string vmName, string device)
      {
      }

      public void ShowPnicPopup(string hostName, string pnicDevice)
      {
      }

      public void ExpandDvsDiagramItems()
      {
      }

      public void ShowSelection()
      {
      }

      public void InvalidateDiagram()
      {
         Invalidate();
      }

      /// <summary>
      /// Drops what the diagram holds of the switch it showed.
      /// </summary>
      public void Cleanup()
      {
         Switch = null;
         Loading = false;
      }

      protected virtual void ShowFormPopupLLDP(Control sourceControl, Point desiredDesktopLocation, Vmomi.Host.NetworkSystem networkSystem, Vmomi.Host.PhysicalNic pNic)
      {
      }

      protected virtual void ShowFormPopupCDP(Control sourceControl, Point desiredDesktopLocation, Vmomi.Host.NetworkSystem networkSystem, Vmomi.Host.PhysicalNic pNic)
      {
      }

      protected virtual void ShowFormPopupDVPortGroup(Control sourceControl, Point desiredDesktopLocation, DVPortgroupProperties dvPortgroupProperties, DVSDiagramAdapter dvsDiagramAdapter, DVSProperties dvsProperties)
      {
      }

      protected virtual void ShowFormPopupDVS(Control sourceControl, Point desiredDesktopLocation, DVSProperties dvsProperties, DVSDiagramAdapter dvsDiagramAdapter)
      {
      }

      protected virtual void ShowFormPopupDVPort(Control sourceControl, Point desiredDesktopLocation, Vmomi.Dvs.DistributedVirtualPort dvPort, DVSDiagramAdapter.DVPortInfo dvPortInfo, DVPortgroupProperties portgroupProps)
      {
      }

      protected virtual void ShowFormPopupDVPort(Control sourceControl, Point desiredDesktopLocation, Vmomi.Dvs.DistributedVirtualPort dvPort, PortConnecteeType connecteeType, Vmomi.Host.VirtualNic vnic, DVPortgroupProperties portgroupProps)
      {
      }

      protected virtual void ShowFormPopupIPSettings(Control sourceControl, Point desiredDesktopLocation, Vmomi.Host.IpConfig ipConfig, string device)
      {
      }
   }
}
