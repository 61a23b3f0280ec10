using UnityEngine;
using System.Collections;

/// <summary>
/// Cycles the frames forever, either on a GUITexture or, when sprites is set, on a SpriteRenderer.
/// </summary>
public class GuiTextureAnimation : MonoBehaviour {

	public GameObject _target;
	private SpriteRenderer _spriteTarget;
	public float delay=0.1f;
	public Sprite[] _loading;

	public bool sprites;
	void Start () {
	if(sprites)
		{
		_spriteTarget=_target.GetComponent<SpriteRenderer>();
		}
		StartCoroutine("ChangeTexture");
	}
	IEnumerator ChangeTexture()
	{
		if(!sprites)
		{
			for(int i=0;i<_loading.Length;i++)
			{
			_target.guiTexture.texture=_loading[i].texture;
			yield return new WaitForSeconds(delay);
			}
		}
		else
		{
			for(int i=0;i<_loading.Length;i++)
			{
			_spriteTarget.sprite=_loading[i];
			yield return new WaitForSeconds(delay);
			}
		}
		// Restarting itself a frame after the last frame makes the animation loop; an empty frame
		// array restarts once a frame.
		yield return null;
		StartCoroutine("ChangeTexture");
	}
}
