/*
 * Maps each key to a list of values, creating that list on the first Add or the first indexer read
 * for the key.
 */
using System.Collections.Generic;

public class MultiMap<U, V>
{
    private System.Collections.Generic.Dictionary<U, List<V>> _dictionary = new System.Collections.Generic.Dictionary<U, List<V>>();

    public MultiMap()
    {
    }

    public void Add(U key, V value)
    {
        List<V> items;
        if (_dictionary.TryGetValue(key, out items))
        {
            items.Add(value);
        }
        else
        {
            items = new List<V>();
            items.Add(value);
            _dictionary[key] = items;
        }
    }

    public IEnumerable<U> Keys
    {
        get
        {
            return _dictionary.Keys;
        }
    }

    public List<V> this[U key]
    {
        get
        {
            List<V> value;

            // Reading a missing key stores and returns an empty list, so the key then shows up in
            // Keys and changes made to the returned list are kept.
            if (!_dictionary.TryGetValue(key, out value))
            {
                value = new List<V>();
                _dictionary[key] = value;
            }

            return value;
        }
    }
}
