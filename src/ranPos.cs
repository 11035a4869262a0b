/*
 * On wake, shifts x by -1 to 6.5 and y by 0 to 2.5, zeroing z.
 */
using UnityEngine;

public class ranPos : MonoBehaviour {

    void Awake() {
        transform.position = new Vector3(transform.position.x+ Random.Range(-1f, 6.5f), transform.position.y+Random.Range(0f, 2.5f), 0);
    }
}
