/*
 * Scrolls one material's texture by adding uvAnimationRate × deltaTime to an offset every frame
 * and applying it only while the renderer is enabled.
 */
using UnityEngine;

public class MaterialMover : MonoBehaviour
{
	private void LateUpdate()
	{
		this.uvOffset += this.uvAnimationRate * Time.deltaTime;
		if (base.renderer.enabled)
		{
			base.renderer.materials[this.materialIndex].SetTextureOffset(this.textureName, this.uvOffset);
		}
	}

	public int materialIndex;

	public Vector2 uvAnimationRate = new Vector2(1f, 0f);

	public string textureName = "_MainTex";

	private Vector2 uvOffset = Vector2.zero;
}
