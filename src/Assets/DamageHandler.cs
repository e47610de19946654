using UnityEngine;

public class DamageHandler : MonoBehaviour {
	public int hitPoints = 10;
	
	public void ApplyDamage( object damage ){
		hitPoints -= (int)damage;
		if ( hitPoints < 1 ){
			Destroy( gameObject, 0 );
		}
	}
}
