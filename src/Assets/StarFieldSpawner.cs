/*
 * Once, at start, lays a straight row of copies of the stars prefab across X at a fixed depth, all
 * sharing the spawner's rotation; the public generate flag gates this, so a nonzero value set
 * beforehand skips spawning.
 */
using UnityEngine;

public class StarFieldSpawner : MonoBehaviour {
public GameObject stars;
/// <summary>
/// Zero means the row is still to be spawned; Start sets it to 1 after spawning.
/// </summary>
public int generate = 0;
	public void Start () {
		if(generate==0)
		{
			// Twenty-one copies run from x -265 to 265 in steps of 26.5 (530 / 26.5 = 20 gaps),
			// all at y 0 and z 1120, so the row is centred on world x 0 wherever the spawner sits.
			Instantiate(stars, new Vector3(-265, 0, 1120), transform.rotation);
        	Instantiate(stars, new Vector3(-238.5f, 0, 1120), transform.rotation);
			Instantiate(stars, new Vector3(-212, 0, 1120), transform.rotation);
        	Instantiate(stars, new Vector3(-185.5f, 0, 1120), transform.rotation);
			Instantiate(stars, new Vector3(-159, 0, 1120), transform.rotation);
        	Instantiate(stars, new Vector3(-132.5f, 0, 1120), transform.rotation);
			Instantiate(stars, new Vector3(-106, 0, 1120), transform.rotation);
        	Instantiate(stars, new Vector3(-79.5f, 0, 1120), transform.rotation);
			Instantiate(stars, new Vector3(-53, 0, 1120), transform.rotation);
        	Instantiate(stars, new Vector3(-26.5f, 0, 1120), transform.rotation);
			Instantiate(stars, new Vector3(0, 0, 1120), transform.rotation);
        	Instantiate(stars, new Vector3(26.5f, 0, 1120), transform.rotation);
			Instantiate(stars, new Vector3(53, 0, 1120), transform.rotation);
        	Instantiate(stars, new Vector3(79.5f, 0, 1120), transform.rotation);
			Instantiate(stars, new Vector3(106, 0, 1120), transform.rotation);
        	Instantiate(stars, new Vector3(132.5f, 0, 1120), transform.rotation);
			Instantiate(stars, new Vector3(159, 0, 1120), transform.rotation);
        	Instantiate(stars, new Vector3(185.5f, 0, 1120), transform.rotation);
			Instantiate(stars, new Vector3(212, 0, 1120), transform.rotation);
        	Instantiate(stars, new Vector3(238.5f, 0, 1120), transform.rotation);
			Instantiate(stars, new Vector3(265, 0, 1120), transform.rotation);
		generate = 1;}
	}
}
