using System;

namespace QuabeVia.Utils
{
    /// <summary>
    /// This class allows simple wrapping of a pair of objects with the intention to use the pair (instead
    /// and separate, parameterized objects A, B) in a dictionary or other collection, where the key is the
    /// pair above.
    /// </summary>
    public class Pair<A, B> : IEquatable<Pair<A, B>>
    {
        public A First { get { return _a; } set { _a = value; } }
        public B Second { get { return _b; } set { _b = value; } }

        public Pair(A a, B b)
        {
            // Both parts must be non-null because GetHashCode and ToString use them directly.
            if (a == null) throw new ArgumentNullException("a");
            if (b == null) throw new ArgumentNullException("b");
            _a = a;
            _b = b;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is Pair<A, B>))
                return false;
            Pair<A, B> rhs = (Pair<A, B>)obj;
            return this.Equals(rhs);
        }
        public override int GetHashCode()
        {
#pragma warning disable 612, 618
            // The hash is XOR of both parts, so a pair and its swap, or two equal parts, hash
            // alike; mutating First or Second while the pair is a key loses it.
            return _a.GetHashCode() ^ _b.GetHashCode();
#pragma warning restore 612, 618
        }

        public override string ToString()
        {
            return string.Format("{0}.{1}", _a, _b);
        }

        public bool Equals(Pair<A, B> rhs)
        {
#pragma warning disable 612, 618
            // rhs is not checked for null, so Equals(null) through this overload throws.
            return object.Equals(_a, rhs._a)
                && object.Equals(_b, rhs._b);
#pragma warning restore 612, 618
        }
        private A _a;
        private B _b;
    }
}
