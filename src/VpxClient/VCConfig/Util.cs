/*
 * Callback that binds a data field under a string tag.
 */
#region Using Directives


#endregion

namespace VpxClient.VCConfig
{
   #region BindDataField delegate

   internal delegate void BindDataField(Common.ControlBinding.IDataField dataField, string tag);

   #endregion
}
