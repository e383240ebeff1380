/*
 * Keeps an ordered list of handlers per message id, each with an optional publisher filter;
 * AddSubscriber appends to the list and GetSubscribers filters it by publisher.
 */
namespace EvteTo.Vim.Ui.Framework.ComponentManager
{
    using System;
    using System.Collections.Generic;

    internal class MessageMap
    {
        private Dictionary<string, List<MessageCallSpec>> _map = new Dictionary<string, List<MessageCallSpec>>();

        public MessageMap()
        {
        }

        public void AddSubscriber(string messageId, MessageHandler handler, Object caller)
        {
            MessageCallSpec messageCallSpec = new MessageCallSpec();

            messageCallSpec.Handler = handler;
            messageCallSpec.Publisher = caller;

            if (!this._map.ContainsKey(messageId))
            {
                this._map[messageId] = new List<MessageCallSpec>();
            }

            // There is no duplicate check, so subscribing the same handler twice makes it appear
            // twice in GetSubscribers' result.
            this._map[messageId].Add(messageCallSpec);
        }

        public List<MessageHandler> GetSubscribers(string messageId, Object publisher)
        {
            List<MessageHandler> result = new List<MessageHandler>();

            if (this._map.ContainsKey(messageId))
            {
                foreach (MessageCallSpec messageCallSpec in this._map[messageId])
                {
                    // A null recorded publisher matches any publisher; otherwise the match is by
                    // reference. An unknown message id yields an empty list.
                    if (messageCallSpec.Publisher == null || messageCallSpec.Publisher == publisher)
                    {
                        result.Add(messageCallSpec.Handler);
                    }
                }
            }

            return result;
        }
    }

    internal class MessageCallSpec
    {
        public Object Publisher;
        public MessageHandler Handler;
    }
}
