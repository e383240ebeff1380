/*
 * Event data carrying one count, fixed in the constructor and exposed as a readonly field.
 */
using System;


namespace VpxClient.Maps
{
    public class MaxRequestedObjectsLimitReachedEventArgs : EventArgs
    {
        public readonly int ObjectsCount;
        public MaxRequestedObjectsLimitReachedEventArgs(int objectsCount)
        {
            ObjectsCount = objectsCount;
        }
    }    
}
