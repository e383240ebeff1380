/*
 * Wraps System.WeakReference with a typed Target that can be reassigned, plus implicit conversions
 * to and from T.
 */
using System;

namespace QuabeVia.Utils
{
    public class WeakReference<T> : IWeakReference where T : class
	{
        WeakReference mReference;

        public WeakReference(T type)
		{
            mReference = new WeakReference(type);
		}
        public WeakReference(T type, bool trackResurrection)
		{
            mReference = new WeakReference(type, trackResurrection);
		}
        public static implicit operator WeakReference<T>(T rhs)
		{
            return new WeakReference<T>(rhs);
		}
        /// <summary>
        /// Converting a null wrapper gives null instead of throwing.
        /// </summary>
        public static implicit operator T(WeakReference<T> rhs)
		{
            if (rhs == null)
            {
                return null;
            }
            return rhs.Target;
		}
		public bool IsAlive 
		{
			get { return mReference.IsAlive;}
        }
        public T Target
		{
			get 
			{ 
                if (mReference != null)
                {
                    return (T)mReference.Target;
                }
                return null;
			}
			// Assigning replaces the inner reference with one that does not track resurrection,
			// even if the constructor asked for it.
			set 
			{
                mReference = new WeakReference(value);
			}
		}
		public bool TrackResurrection 
		{
			get {return mReference.TrackResurrection;}
		}
        
	}
}
