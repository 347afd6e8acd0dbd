using UnityEngine;

/// <summary>
/// Starter scene: loads the main scene at once.
/// </summary>
public class menu : MonoBehaviour {
public Texture bg;

	// Use this for initialization
	public void Start () {
	// The scene name must match an entry in the build settings exactly.
	Application.LoadLevel("@Scene");
	}
	
}
