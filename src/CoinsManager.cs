/*
 * Creates coins from a prefab, tracks them in a list, and destroys them singly, all together, or
 * once they fall behind a z position; columns place coins at evenly spaced heights by chance.
 */
using UnityEngine;
using System.Collections.Generic;

public class CoinsManager : MonoBehaviour {
	
	public Coin           m_coinPrefab;
	
	private List<Coin> m_coins = new List<Coin>();
	
	public void RemoveAllCoins() {
		foreach( Coin coin in m_coins ) {
			DestroyObject( coin.gameObject );
		}
		
		m_coins.Clear();
	}
	
	public void CreateCoin( Vector3 position ) {
		Coin coin = (Coin)Instantiate( m_coinPrefab );
		coin.transform.position = position;
		m_coins.Add( coin );
	}
	
	public void RemoveCoin( Coin coin ) {
		m_coins.Remove( coin );
		Destroy(coin.gameObject);
	}
	
	public void RemoveCoinsBeforePosition( float positionZ ) {
		// Collected first because RemoveCoin changes m_coins, which cannot change while foreach
		// walks it.
		List<Coin> coinsToDelete = new List<Coin>();
		
		foreach( Coin coin in m_coins ) {
			if ( coin.transform.position.z < positionZ ) {
				coinsToDelete.Add(coin);
			}
		}
		
		foreach( Coin coin in coinsToDelete) {
			RemoveCoin(coin);
		}
	}
	
	public void CreateRandomCoinColumn( float yMin, float yMax, int maxCount, float positionZ, float probability ) {
		// yMin 0, yMax 2 and maxCount 4 give a step of 0.5 and heights 0, 0.5, 1, 1.5 and 2.
		float step = ( yMax - yMin ) / maxCount;
		for ( float n = yMin; n <= yMax; n += step) {
			if ( UnityEngine.Random.Range( 0, 1f ) <= probability ) {
				CreateCoin( new Vector3( 0, n, positionZ) );
			}
			// A zero step, when yMin equals yMax, would otherwise loop forever.
			if ( step <= 0 ) {
				break;
			}
		}
	}
	
}
