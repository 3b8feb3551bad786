/*
 * Binds a method to argument values now so it can be run later through Process, and gives such
 * bound calls value equality. Every Make overload builds a closure that performs the call, and
 * separately keeps the bare delegate and an array of the bound values. Equals and GetHashCode use
 * only that delegate and array, never the closure. Call runs with no input, while Call<T> receives
 * one value at run time and passes it ahead of the bound ones. Both classes go through SameCall
 * and HashCall, so their equality rules cannot drift apart.
 */
using System;

namespace Lib.Core.Process
{
    /// <summary>
    /// A method with its arguments bound, run later by Process. Two calls are equal (==) when they
    /// are for the same method on the same target with equal bound values.
    /// </summary>
    public class Call
    {
        private readonly Action mInvoke;
        private readonly Delegate mMethod;
        private readonly object[] mBound;

        private Call(Action invoke, Delegate method, object[] bound)
        {
            mInvoke = invoke;
            mMethod = method;
            mBound = bound;
        }

        public static Call Make(Action method)
        {
            // With nothing to bind, the action is both runner and identity, so Make on two equal
            // actions yields equal calls.
            return new Call(method, method, new object[0]);
        }

        public static Call Make<A>(Delegate<A> method, A a)
        {
            // a is captured by the lambda and also boxed into the bound array, so the value run
            // later is the value compared.
            return new Call(() => method(a), method, new object[] { a });
        }

        public static Call Make<A, B>(Delegate<A, B> method, A a, B b)
        {
            return new Call(() => method(a, b), method, new object[] { a, b });
        }

        public void Process()
        {
            mInvoke();
        }

        public override bool Equals(object obj)
        {
            Call other = obj as Call;
            // A Call<T> never equals a Call, because the as cast gives null for it.
            return !ReferenceEquals(other, null) && SameCall(mMethod, mBound, other.mMethod, other.mBound);
        }

        public override int GetHashCode()
        {
            return HashCall(mMethod, mBound);
        }

        public static bool operator ==(Call left, Call right)
        {
            // Two nulls are equal, and null on the left against an object is not; a null right is
            // caught by the as cast in Equals.
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(Call left, Call right)
        {
            return !(left == right);
        }

        internal static bool SameCall(Delegate method, object[] bound, Delegate otherMethod, object[] otherBound)
        {
            // Delegates compare by target and method, and static Equals is true for two nulls, so
            // equal methods with equal-length bound arrays go on to the element check.
            if (!Equals(method, otherMethod) || bound.Length != otherBound.Length)
            {
                return false;
            }
            for (int i = 0; i < bound.Length; ++i)
            {
                // Boxed value types compare by value and objects by their own Equals. A bound
                // object whose Equals or hash depends on mutable state can change the outcome
                // after the call is stored in a set or dictionary.
                if (!Equals(bound[i], otherBound[i]))
                {
                    return false;
                }
            }
            return true;
        }

        internal static int HashCall(Delegate method, object[] bound)
        {
            int hash = method == null ? 0 : method.GetHashCode();
            for (int i = 0; i < bound.Length; ++i)
            {
                // Example: method hash h and bound ints 2 and 3, which hash to themselves, give
                // (h*31+2)*31+3 = 961h+65; overflow wraps in the default unchecked context.
                hash = hash * 31 + (bound[i] == null ? 0 : bound[i].GetHashCode());
            }
            return hash;
        }
    }

    /// <summary>
    /// A method with its trailing arguments bound; Process passes the first argument, the value
    /// known only when the call is run (a loaded dialog, a server response, ...). Equality as for
    /// Call.
    /// </summary>
    public class Call<T>
    {
        /// <summary>
        /// A call that does nothing when processed.
        /// </summary>
        public static readonly Call<T> EmptyCall = new Call<T>(value => { }, null, new object[0]);

        private readonly Action<T> mInvoke;
        private readonly Delegate mMethod;
        private readonly object[] mBound;

        private Call(Action<T> invoke, Delegate method, object[] bound)
        {
            mInvoke = invoke;
            mMethod = method;
            mBound = bound;
        }

        public static Call<T> Make(Delegate<T> method)
        {
            return new Call<T>(value => method(value), method, new object[0]);
        }

        public static Call<T> Make<A>(Delegate<T, A> method, A a)
        {
            return new Call<T>(value => method(value, a), method, new object[] { a });
        }

        public static Call<T> Make<A, B>(Delegate<T, A, B> method, A a, B b)
        {
            return new Call<T>(value => method(value, a, b), method, new object[] { a, b });
        }

        public static Call<T> Make<A, B, C>(Delegate<T, A, B, C> method, A a, B b, C c)
        {
            return new Call<T>(value => method(value, a, b, c), method, new object[] { a, b, c });
        }

        public static Call<T> Make<A, B, C, D>(Delegate<T, A, B, C, D> method, A a, B b, C c, D d)
        {
            return new Call<T>(value => method(value, a, b, c, d), method, new object[] { a, b, c, d });
        }

        public static Call<T> Make<A, B, C, D, E, F>(Delegate<T, A, B, C, D, E, F> method, A a, B b, C c, D d, E e, F f)
        {
            return new Call<T>(value => method(value, a, b, c, d, e, f), method, new object[] { a, b, c, d, e, f });
        }

        public void Process(T value)
        {
            mInvoke(value);
        }

        public override bool Equals(object obj)
        {
            Call<T> other = obj as Call<T>;
            return !ReferenceEquals(other, null) && Call.SameCall(mMethod, mBound, other.mMethod, other.mBound);
        }

        public override int GetHashCode()
        {
            // EmptyCall hashes to 0: its null method gives 0 and the empty bound array adds
            // nothing.
            return Call.HashCall(mMethod, mBound);
        }

        public static bool operator ==(Call<T> left, Call<T> right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(Call<T> left, Call<T> right)
        {
            return !(left == right);
        }
    }
}
