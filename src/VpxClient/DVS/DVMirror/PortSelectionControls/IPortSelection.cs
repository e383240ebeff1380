/*
 * Contract for a port picker over mirror session entities. Initialize loads the entities and
 * AddEntities adds more. RemoveSelectedEntities returns the removed list, and PortSelectionChanged
 * signals changes.
 */
using System;
using System.Collections.Generic;

namespace VpxClient.DVS.DVMirror.PortSelectionControls
{
   internal interface IPortSelection
   {
      event EventHandler<PortSelectionChangedEventArgs> PortSelectionChanged;
      bool HasSelectedItems { get; }
      void Initialize(IList<DVMirrorSessionEntity> dvMirrorEntities);
      IList<DVMirrorSessionEntity> RemoveSelectedEntities();
      void AddEntities(IList<DVMirrorSessionEntity> dvMirrorEntities);
   }
}
