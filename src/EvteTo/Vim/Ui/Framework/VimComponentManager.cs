/*
 * Declares a registry of components keyed by fully qualified id, with lookup in both directions, a
 * list of id and component pairs, message publishing, and adding a child under a parent's id; add
 * and remove both return bool.
 */
using System;
using System.Collections.Generic;

namespace EvteTo.Vim.Ui.Framework {
   public interface VimComponentManager {

      VimComponent this[String fullyQualifiedId]{get;}

      string FullyQualifiedIdOf(ManagedVimComponent component);

      List<KeyValuePair<string, ManagedVimComponent>> Components{get;}

      void MessagePublish (String messageId, DynamicPropertySet messageProperties);

      bool AddComponent (string parentFullyQualifiedId, ManagedVimComponent child,
         DynamicPropertySet customizations);

      bool RemoveComponent (ManagedVimComponent child);
   }
}
