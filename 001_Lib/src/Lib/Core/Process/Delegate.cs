namespace Lib.Core.Process
{
    /// <summary>
    /// Callbacks by argument count. A Call binds the trailing arguments; the first one is the
    /// value passed to Call&lt;T&gt;.Process, or a loader's result (Delegate&lt;object, ...&gt;).
    /// </summary>
    public delegate void Delegate<A>(A a);

    public delegate void Delegate<A, B>(A a, B b);

    public delegate void Delegate<A, B, C>(A a, B b, C c);

    public delegate void Delegate<A, B, C, D>(A a, B b, C c, D d);

    public delegate void Delegate<A, B, C, D, E>(A a, B b, C c, D d, E e);

    public delegate void Delegate<A, B, C, D, E, F, G>(A a, B b, C c, D d, E e, F f, G g);
}
