using UnityEngine;

public class DamageOnContact : MonoBehaviour {
	public int damage = 100;
	
	public void OnCollisionEnter( object collisionInfo ){

		((Collision)collisionInfo).other.SendMessage( "ApplyDamage", damage, SendMessageOptions.DontRequireReceiver );
		Destroy( gameObject, 0 );
	}
}
