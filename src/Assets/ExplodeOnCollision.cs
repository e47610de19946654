using UnityEngine;

public class ExplodeOnCollision : MonoBehaviour {
public GameObject explosion;
    public void OnCollisionEnter(Collision hit)
    {
	explosion.particleEmitter.emit=true;
	var explode=hit.other;
	Destroy(gameObject, 0);
	explosion.particleEmitter.emit=false;
	var blast = (GameObject)Instantiate(explosion, new Vector3(explode.transform.position.x, explode.transform.position.y+5, explode.transform.position.z), explode.transform.rotation);
	blast.particleEmitter.emit=true;
	Destroy(blast,3);
    }
}
