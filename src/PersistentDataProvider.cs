/*
 * Singleton exposing the IPlayerPrefs store, set to an UnencryptedPlayerPrefs during Awake.
 */
using UnityEngine;

public class PersistentDataProvider : Singleton<PersistentDataProvider> {
    
    private IPlayerPrefs mPlayerPrefs;

    public IPlayerPrefs playerPrefs
    {
        get
        {
            return mPlayerPrefs;
        }
    }

    protected override void AwakeImpl()
    {
        base.AwakeImpl();
        mPlayerPrefs = new UnencryptedPlayerPrefs();
    }
}
