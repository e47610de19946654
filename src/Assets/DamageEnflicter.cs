using UnityEngine;

public class DamageEnflicter : MonoBehaviour {
	public int damage = 100;
	
	public void OnCollisionEnter( object collisionInfo ){

		((Collision)collisionInfo).other.SendMessage( "ApplyDamage", damage, SendMessageOptions.DontRequireReceiver );
		Destroy( gameObject, 0 );
	}
}
