/*
 * Mirrors a ToolStripItem as a classic MenuItem and builds a child wrapper for each drop-down
 * entry, recursively. Click and ItemSelected on the tool strip item are raised again as this
 * item's own events. Each time the proxy paints, it takes its Enabled and Visible values from this
 * menu item.
 */
using System;
using QuabeVia.Utils;
using System.Windows.Forms;
using EvteTo.CustomControls;

namespace VpxClient.PluginManager {

  class PluginMenuItem : MenuItem {

     private ToolStripItem mProxy;

     public PluginMenuItem(ToolStripItem item,
                           string   text)
        : base(text){

        mProxy = item;
        // Each child wrapper attaches handlers to its own proxy when it is constructed.
        AddHandlers();

        // Create sub-menu items.
        try {
           ToolStripMenuItem parent = item as ToolStripMenuItem;
           // Items without a drop-down get no children.
           if(parent != null) {
              foreach(ToolStripItem subItem in parent.DropDownItems) {
                 PluginMenuItem child = new PluginMenuItem(subItem,
                                                           subItem.Text);
                 this.MenuItems.Add(child);
              }
           }
        } catch(Exception e) {
            // A failure is logged and the constructor still finishes, keeping any children already
            // added.
            Log.Trace(e);
        }
     }

     public ToolStripItem Proxy {
        get {
           return mProxy;
        }
     }

     private void AddHandlers() {
        // Only the extended item type raises ItemSelected.
        if(mProxy is ToolStripMenuItemEx) {             
           (mProxy as ToolStripMenuItemEx).ItemSelected += new EventHandler(mProxy_ItemSelected);
        }
        mProxy.Click += new EventHandler(mProxy_Click);
        mProxy.Paint += new PaintEventHandler(mProxy_Paint);
     }

     private void mProxy_Paint(object sender,
                               PaintEventArgs e){

        // State flows from this menu item to the proxy, so changes show at the proxy's next
        // repaint.
        mProxy.Enabled = Enabled;
        mProxy.Visible = Visible;
     }

     private void mProxy_ItemSelected(Object Sender, EventArgs e) {
        OnSelect(e);
     }

     private void mProxy_Click(object sender, EventArgs e) {
        OnClick(e);
     }
  }
}
