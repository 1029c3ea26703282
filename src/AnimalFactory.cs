/*
 * Turns an animal type name into a fresh instance of the matching model prefab. It does this
 * through a single factory, reachable as Instance, that persists across scene loads.
 */
using UnityEngine;

public class AnimalFactory : MonoBehaviour {

	/// <summary>
	/// Model prefabs, one for each animal name accepted by Create.
	/// </summary>
	public GameObject m_tigerModelPrefab;
	public GameObject m_rhinoModelPrefab;
	public GameObject m_raccoonModelPrefab;
	public GameObject m_gorillaModelPrefab;
	public GameObject m_elephantModelPrefab;
	public GameObject m_pandaModelPrefab;
	public GameObject m_lizardModelPrefab;
	public GameObject m_boarModelPrefab;
	public GameObject m_birdModelPrefab;
    
    /// <summary>
    /// Set by the first Awake; null until a factory has woken.
    /// </summary>
    private static AnimalFactory m_instance;
    public static AnimalFactory Instance {
        get {
            return m_instance;
        }
    }

    /// <summary>
    /// A second factory throws before DontDestroyOnLoad, so only the first survives scene loads.
    /// </summary>
    private void Awake() {
        if (m_instance != null) {
            throw new UnityException("AnimalFactory.Awake() is called second time");
        }
        m_instance = this;
        DontDestroyOnLoad(this);
    }

    /// <summary>
    /// Matches animalType exactly and case-sensitively against nine names. For example, "tiger"
    /// instantiates m_tigerModelPrefab, while "Tiger", null or any unlisted name returns null, so
    /// callers must check the result.
    /// </summary>
    public GameObject Create(string animalType) {
		GameObject result = null;
		if(animalType == "tiger") {
			result = (GameObject) Instantiate(m_tigerModelPrefab);
		} else if(animalType == "rhino") {
			result = (GameObject) Instantiate(m_rhinoModelPrefab);
		} else if(animalType == "raccoon") {
			result = (GameObject) Instantiate(m_raccoonModelPrefab);
		} else if(animalType == "gorilla") {
			result = (GameObject) Instantiate(m_gorillaModelPrefab);
		} else if(animalType == "elephant") {
			result = (GameObject) Instantiate(m_elephantModelPrefab);
		} else if(animalType == "panda") {
			result = (GameObject) Instantiate(m_pandaModelPrefab);
		} else if(animalType == "lizard") {
			result = (GameObject) Instantiate(m_lizardModelPrefab);
		} else if(animalType == "boar") {
			result = (GameObject) Instantiate(m_boarModelPrefab);
		} else if(animalType == "bird") {
			result = (GameObject) Instantiate(m_birdModelPrefab);
		}

		return result;
    }
}
