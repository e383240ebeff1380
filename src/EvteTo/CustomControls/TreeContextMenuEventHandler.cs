namespace EvteTo.CustomControls
{
   public delegate void TreeContextMenuEventHandler(object sender, TreeContextMenuEventArgs e);
}
