/*
 * Inspector data pairing an animal type name with its price.
 */
using UnityEngine;

public class AnimalSprite : MonoBehaviour {

	public string m_animalType;
	public int m_price;
}
