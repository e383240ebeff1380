/*
 * Maps a type, given as the generic argument, to one registered object; registering again replaces
 * the entry, unregistering a missing type does nothing, and lookups return null when the type is
 * absent.
 */
using System;
using System.Collections.Generic;

namespace VimSearchUI.Registry.Impl
{
    internal class ObjectRegistryImpl : ObjectRegistry
    {
        #region Public Methods
        public void Register<T>( object implementator ) where T : class
        {
            Type type = typeof( T );
            if ( !_wellKnownObjects.ContainsKey( type ) )
            {
                _wellKnownObjects.Add( type, implementator );
            }
            else
            {
                _wellKnownObjects[type] = implementator;
            }
        }

        public void Unregister<T>() where T : class
        {
            Type type = typeof( T );
            if ( _wellKnownObjects.ContainsKey( type ) )
            {
                _wellKnownObjects.Remove( type );
            }
        }

        public T GetInstance<T>() where T : class
        {
            Type type = typeof( T );
            if ( !_wellKnownObjects.ContainsKey( type ) )
            {
                return default( T );
            }
            else
            {
                // The as cast yields null rather than throwing when the stored object is not a T,
                // since Register accepts any object under the key typeof(T).
                return _wellKnownObjects[type] as T;
            }
        }
        #endregion

        #region Data
        private readonly Dictionary<Type, object> _wellKnownObjects = new Dictionary<Type, object>();
        #endregion
    }
}
