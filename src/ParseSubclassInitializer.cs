/*
 * Registers PlayerProfile as a Parse object subclass when this component awakens.
 */
using UnityEngine;
using Parse;

public class ParseSubclassInitializer : MonoBehaviour {

	void Awake () {
        ParseObject.RegisterSubclass<PlayerProfile>();
	}
}
