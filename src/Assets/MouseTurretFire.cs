/*
 * On each left-click, fires a copy of the stars prefab from the turret's position and rotation,
 * and destroys it two seconds later.
 */
using UnityEngine;

public class MouseTurretFire : MonoBehaviour {
    public GameObject stars;
    public Transform turret;
    // Update is called once per frame
    public void Update ()
    {
        if (Input.GetMouseButtonDown(0))
            {
            var bullet = (GameObject)Instantiate(stars, turret.transform.position , turret.transform.rotation);
            // The prefab needs a Rigidbody for this.
            bullet.rigidbody.velocity =  turret.transform.TransformDirection (Vector3.forward * 200);
            Destroy(bullet, 2);
            }
       }
	}
