/*
 * On collision, this object is destroyed, and a copy of the explosion object appears five units
 * above what it hit, emitting particles, and is removed three seconds later.
 */
using UnityEngine;

public class ExplodeOnCollision : MonoBehaviour {
public GameObject explosion;
    public void OnCollisionEnter(Collision hit)
    {
	explosion.particleEmitter.emit=true;
	var target=hit.other;
	Destroy(gameObject, 0);
	explosion.particleEmitter.emit=false;
	var blast = (GameObject)Instantiate(explosion, new Vector3(target.transform.position.x, target.transform.position.y+5, target.transform.position.z), target.transform.rotation);
	blast.particleEmitter.emit=true;
	Destroy(blast,3);
    }
}
