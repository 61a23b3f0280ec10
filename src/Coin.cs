/*
 * Spins a collectible coin about its vertical axis each frame. When its trigger is entered outside
 * GameEnd, it adds 5 coins, hides itself, disables its collider and reports its position to
 * GameManager.
 */
using UnityEngine;

[ExecuteInEditMode] 
public class Coin : MonoBehaviour {
	
	public bool align;
	bool upward;
	Vector3 pos;
	void Start ()
	{
	}

	void Update ()
	{
		transform.RotateAround (transform.position, Vector3.up, 50 * Time.deltaTime);
		RaycastHit hit;
		// Because of ExecuteInEditMode, ticking align in the editor drops the coin to 1 unit above
		// the surface below it; align is then cleared, so the snap happens once.
		if (align && Physics.Raycast (transform.position, -Vector3.up, out hit))
				transform.position = hit.point + new Vector3 (0, 1, 0);
		align = false;

		if(upward)
		{
			iTween.MoveTo(gameObject,pos,4f);
			upward=false;
		}
	}

	void OnTriggerEnter ()
	{
		if (GameManager._manager._gameState != GameStates.GameEnd) {

			StaticVariables.coinCount += 5;
			renderer.enabled = false;
			pos = Camera.main.transform.position + new Vector3 (35, 5, 0);	
			Invoke ("After", 0.3f);
			collider.enabled = false;
				GameManager._manager.CoinCollected (transform.position);
		}
	}

	void After ()
	{
		renderer.enabled = false;
	}
}
