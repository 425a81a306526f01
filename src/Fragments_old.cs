/*
 * When this object is struck at high enough relative speed by something tagged "Vehicle" or
 * "Wheel", it spawns four copies of each fragment prefab around itself. Each copy gets a random Z
 * rotation, a velocity opposite to the impact and a random impulse. The object then logs the
 * impact speed and deactivates itself.
 */
using UnityEngine;

public class Fragments_old : MonoBehaviour {
/// <summary>
/// Each entry is spawned four times per break; an empty array spawns nothing, yet the object still
/// deactivates.
/// </summary>
public GameObject[] iFragments;
	private int i = 0;
	/// <summary>
	/// The test is strictly greater than: a relativeVelocity of (12, 16) has magnitude 20 and
	/// breaks the object, while exactly 18 does not.
	/// </summary>
	public int DebrisMagnitude = 18;
	
	/// <summary>
	/// This holds only a Z-axis rotation and is reassigned before every spawn.
	/// </summary>
	private Quaternion randomRotation = Quaternion.Euler(0,0,0);

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.relativeVelocity.magnitude > DebrisMagnitude)
        {          
            // Only these two tags break the object; a fast hit from anything else does nothing.
            if (collision.gameObject.tag == "Vehicle" || collision.gameObject.tag == "Wheel")
            {
                for (i = 0; i < iFragments.Length; i++)
                {
                    randomRotation = Quaternion.Euler(0, 0, Random.Range(0f, 360f));
                    // Spawn points fall within ±2 on x and ±1 on y of this object, keeping its z.
                    GameObject clone = Instantiate(iFragments[i], new Vector3(gameObject.transform.position.x + Random.Range(-2f, 2f), gameObject.transform.position.y + Random.Range(-1f, 1f), gameObject.transform.position.z), randomRotation) as GameObject;
                    // Every fragment prefab needs a Rigidbody2D.
                    // A relativeVelocity of (10, 0) sets the velocity to (-2, 0); the random impulse then scatters it.
                    clone.GetComponent<Rigidbody2D>().velocity = collision.relativeVelocity * -0.2f;
                    clone.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-5f, 5f), Random.Range(-5f, 5f)), ForceMode2D.Impulse);

                    randomRotation = Quaternion.Euler(0, 0, Random.Range(0f, 360f));
                    // The next three copies repeat the same steps, each with fresh random values.
                    clone = Instantiate(iFragments[i], new Vector3(gameObject.transform.position.x + Random.Range(-2f, 2f), gameObject.transform.position.y + Random.Range(-1f, 1f), gameObject.transform.position.z), randomRotation) as GameObject;
                    clone.GetComponent<Rigidbody2D>().velocity = collision.relativeVelocity * -0.2f;
                    clone.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-5f, 5f), Random.Range(-5f, 5f)), ForceMode2D.Impulse);
                    randomRotation = Quaternion.Euler(0, 0, Random.Range(0f, 360f));
                    clone = Instantiate(iFragments[i], new Vector3(gameObject.transform.position.x + Random.Range(-2f, 2f), gameObject.transform.position.y + Random.Range(-1f, 1f), gameObject.transform.position.z), randomRotation) as GameObject;
                    clone.GetComponent<Rigidbody2D>().velocity = collision.relativeVelocity * -0.2f;
                    clone.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-5f, 5f), Random.Range(-5f, 5f)), ForceMode2D.Impulse);
                    randomRotation = Quaternion.Euler(0, 0, Random.Range(0f, 360f));
                    clone = Instantiate(iFragments[i], new Vector3(gameObject.transform.position.x + Random.Range(-2f, 2f), gameObject.transform.position.y + Random.Range(-1f, 1f), gameObject.transform.position.z), randomRotation) as GameObject;
                    clone.GetComponent<Rigidbody2D>().velocity = collision.relativeVelocity * -0.2f;
                    clone.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-5f, 5f), Random.Range(-5f, 5f)), ForceMode2D.Impulse);
                }
                print(collision.relativeVelocity.magnitude);
                // Deactivating the object hides it and stops it from getting further collision
                // callbacks.
                gameObject.SetActive(false);
            }
        }
    }
}
