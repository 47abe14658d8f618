using UnityEngine;

public class SailorController : MonoBehaviour {

	public AudioClip soundEaten;

	/// <summary>
	/// The snake has caught this sailor, who leaves the bay.
	/// </summary>
	public void Eaten(SnakeController snake)
	{
		Destroy(gameObject);
	}
}
