/*
 * Declares publishing and subscribing by message id; one subscribe overload also takes a publisher
 * component.
 */
using System;

namespace EvteTo.Vim.Ui.Framework {
   public interface MessageManager {
      void MessagePublish (String messageId, DynamicPropertySet messageProperties);
      void MessageSubscribe (String messageId, MessageHandler handler);
      void MessageSubscribe (String messageId, VimComponent publisher, MessageHandler handler);
   }
}
