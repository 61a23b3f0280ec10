/*
 * Shows _tex2 on the sprite renderer at start, then deactivates the object half a second later.
 */
using UnityEngine;
using System.Collections;

public class CoinCollectAnim : MonoBehaviour 
{
	
	public Sprite _tex1;
	public Sprite _tex2;
	/// <summary>
	/// Static, so it is shared by every instance and holds the renderer of whichever instance
	/// started last.
	/// </summary>
	static SpriteRenderer _target;

	void Start () 
	{
		_target = GetComponent<SpriteRenderer> ();
		Glow ();
	}
	
	public void Glow () 
	{
		_target.sprite= _tex2;
		StartCoroutine ("GlowEffect");
	}

	IEnumerator GlowEffect()
	{

		yield return new WaitForSeconds(0.5f);
		gameObject.SetActive(false);
	}
	
}
