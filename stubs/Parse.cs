// Small working replacement for the Parse SDK, of which no version is served: ParseObject records
// the subclasses registered with it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Parse {

    public class ParseObject {
        private static HashSet<Type> m_subclasses = new HashSet<Type>();

        public static void RegisterSubclass<T>() where T : ParseObject {
            m_subclasses.Add(typeof(T));
            Debug.Log("Parse: registered subclass " + typeof(T).Name);
        }
    }
}
