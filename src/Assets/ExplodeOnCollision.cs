using UnityEngine;

public class ExplodeOnCollision : MonoBehaviour {
public GameObject explosion;
    public void OnCollisionEnter(Collision hit)
    {
	explosion.particleEmitter.emit=true;
	var explode=hit.other;
	Destroy(gameObject, 0);
	var X = explode.transform.position.x;
	var Y = explode.transform.position.y;
	var Z = explode.transform.position.z;
	explosion.particleEmitter.emit=false;
	var blast = (GameObject)Instantiate(explosion, new Vector3(X , Y+5, Z), explode.transform.rotation);
	blast.particleEmitter.emit=true;
	Destroy(blast,3);
    }
}
