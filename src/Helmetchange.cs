/*
 * Swaps the main texture of four rider renderers by loading a "<Folder>/<Name><n>" texture from
 * Resources. The number n is read from Menu's static fields at call time, so Menu must set it
 * before calling.
 */
using UnityEngine;

/// <summary>
/// On "Helmetobj", the rider of the menu's upgrade view: View* shows the previewed item
/// (Menu.helmetcount ...), Change* the owned one after a purchase (Menu.counthelmet ...).
/// </summary>
public class Helmetchange : MonoBehaviour {

	/// <summary>
	/// Reading .material gives this renderer its own material copy, so texture changes stay off the
	/// shared asset.
	/// </summary>
	public Renderer helmet;
	public Renderer jersey;
	public Renderer pack;
	public Renderer paint;

	public void Viewhelmettexture () {
		// Example: helmetcount 3 loads "Helmets/Helmet3". A missing asset yields null, which the
		// cast passes on as a null texture.
		helmet.material.mainTexture = Resources.Load("Helmets/Helmet" + Menu.helmetcount) as Texture2D;
	}

	public void Viewjersytexture () {
		jersey.material.mainTexture = Resources.Load("Jerseys/Jersey" + Menu.jerseycount) as Texture2D;
	}

	public void Viewpacktexture () {
		pack.material.mainTexture = Resources.Load("Packs/Pack" + Menu.packcount) as Texture2D;
	}

	public void Viewpainttexture () {
		paint.material.mainTexture = Resources.Load("Paints/Paint" + Menu.paintcount) as Texture2D;
	}

	public void Changehelmettexture () {
		helmet.material.mainTexture = Resources.Load("Helmets/Helmet" + Menu.counthelmet) as Texture2D;
	}

	public void Changejersytexture () {
		jersey.material.mainTexture = Resources.Load("Jerseys/Jersey" + Menu.countjersey) as Texture2D;
	}

	public void Changepacktexture () {
		pack.material.mainTexture = Resources.Load("Packs/Pack" + Menu.countpack) as Texture2D;
	}

	public void Changepainttexture () {
		paint.material.mainTexture = Resources.Load("Paints/Paint" + Menu.countpaint) as Texture2D;
	}
}
