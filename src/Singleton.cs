/*
 * Keeps the first awakened instance of T across scene loads and destroys the GameObjects of later
 * duplicates; subclasses hook AwakeImpl, which duplicates never reach.
 */
using UnityEngine;

public abstract class Singleton <T> : MonoBehaviour where T : MonoBehaviour {

    private static T mInstance;

    public static T instance
    {
        get
        {
            return mInstance;
        }
    }

    void Awake()
    {
        if (mInstance != null)
        {
            Destroy(gameObject);
            return;
        }

        mInstance = this as T;
        DontDestroyOnLoad(gameObject);

        AwakeImpl();
    }

    protected virtual void AwakeImpl()
    {

    }
}
