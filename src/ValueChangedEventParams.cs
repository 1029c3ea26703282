/// <summary>
/// Holds a value before and after a change; the constructor sets both, and the properties only read
/// them.
/// </summary>
public class ValueChangedEventParams<T>
{
    private T m_before;
    private T m_after;

    public ValueChangedEventParams(T before, T after)
    {
        m_before = before;
        m_after = after;
    }

    public T Before { get { return m_before; } }
    public T After { get { return m_after; } }
}
