/*
 * Declares the callback that receives a message's sender and its property set.
 */
using System;

namespace EvteTo.Vim.Ui.Framework {
   public delegate void MessageHandler (Object sender,  DynamicPropertySet messageProperties);
}
