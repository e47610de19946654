/*
 * On each collision, sends its damage to any ApplyDamage method on the object hit, then destroys
 * itself.
 */
using UnityEngine;

public class DamageEnflicter : MonoBehaviour {
	public int damage = 100;
	
	public void OnCollisionEnter( Collision collisionInfo ){

		collisionInfo.other.SendMessage( "ApplyDamage", damage, SendMessageOptions.DontRequireReceiver );
		Destroy( gameObject, 0 );
	}
}
