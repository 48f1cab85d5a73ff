using UnityEngine;

public class CombineMeshTest : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rotates one degree about the local Y axis every frame, so speed follows frame rate: 60
		// fps gives 60 degrees per second.
		this.transform.Rotate(new Vector3(0, 1, 0));
	}
}
