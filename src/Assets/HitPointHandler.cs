/*
 * Subtracts each ApplyDamage amount from hitPoints; when fewer than one remain, the object is
 * destroyed.
 */
using UnityEngine;

public class HitPointHandler : MonoBehaviour {
	public int hitPoints = 10;
	
	public void ApplyDamage( int damage ){
		hitPoints -= damage;
		if ( hitPoints < 1 ){
			Destroy( gameObject, 0 );
		}
	}
}
