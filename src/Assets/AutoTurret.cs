/*
 * Aims this object at the target each frame, keeping it level, and on a countdown fires copies of
 * the stars prefab from the turret, each destroyed four seconds after it appears.
 */
using UnityEngine;

public class AutoTurret : MonoBehaviour {
    public GameObject stars;
    public Transform turret;
    public Transform target;
    public float delayBetweenFiring = 1;
    public float delayToFire = 1;
	
	public void Update ()
	{
		delayToFire -= Time.deltaTime;
        transform.LookAt(target.position);
		// Zeroing X keeps the turret from pitching up or down.
		transform.eulerAngles = new Vector3(0,transform.eulerAngles.y,transform.eulerAngles.z);

        if (delayToFire < 0)
        {
            delayToFire = delayBetweenFiring;

            var bullet = (GameObject)Instantiate(stars, new Vector3(turret.transform.position.x , turret.transform.position.y + 1, turret.transform.position.z) , turret.transform.rotation);
            bullet.rigidbody.velocity =  turret.transform.TransformDirection (Vector3.forward * 50);
            Destroy(bullet, 4);
        }
    }
}
