namespace EvteTo.CustomControls
{
   public delegate void FilterControlHide(object sender);
}
