/*
 * Runs a popup with two promoted app icons and a more-games button, seen through PopupCamera.
 * Update raycasts the first touch and opens the URL of whichever icon it hits. SetPositions
 * applies any supplied textures and places the two icons mirrored at the screen edges.
 */
using UnityEngine;

public class IntegerPopupAd : MonoBehaviour {
	
	public Camera PopupCamera = null;
	public GameObject LeftIcon = null;
	public GameObject RightIcon = null;
	public GameObject MoreGames = null;

	[HideInInspector]
	public string LeftURL;
	[HideInInspector]
	public string RightURL;
	[HideInInspector]
	public string PublisherName;
	[HideInInspector]
	public Texture2D LeftIconTexture;
	[HideInInspector]
	public Texture2D RightIconTexture;
	[HideInInspector]
	public Texture2D MoreGamesIconTexture;

	Ray ray = new Ray();
	RaycastHit hit = new RaycastHit();
	Vector3 touchPosition;

	string moreGamesURL = "market://details?id={0}";
	float height = 0;
	float width = 0;
	
	[HideInInspector]
	public float offSet = 0.25f;

	void Start () {
	
	}

	void Update () {
	
		if(Input.touchCount > 0){
			
			touchPosition = Input.GetTouch(0).position;
			ray = PopupCamera.ScreenPointToRay(touchPosition);
			
			if(Physics.Raycast(ray,out hit))
			{
				// The ray comes from touch 0, but a link opens only when GetMouseButtonDown(0)
				// also fires in that frame.
				if(Input.GetMouseButtonDown(0))
				{
					if(hit.collider.gameObject == LeftIcon)
					{
						Application.OpenURL(LeftURL);
					}
					else if(hit.collider.gameObject == RightIcon)
					{
						Application.OpenURL(RightURL);
					}
					else if(hit.collider.gameObject == MoreGames)
					{
						// With NeedMoreGames set, opens the store details page built from
						// PublisherName; otherwise hands off to IntegerAdsManager.ShowMoreGames.
						if(IntegerAdsManager.Instance.NeedMoreGames)
						{
							string formatedURL = string.Format(moreGamesURL,PublisherName);
							Debug.Log("URL : " + formatedURL);
							
							Application.OpenURL(formatedURL);
						}
						else
						{
							IntegerAdsManager.Instance.ShowMoreGames();
						}
					}
				}
			}
		}
	}
	
	public void SetPositions(){
		
		// Orthographic size is half the visible height in world units. Example: size 5 and aspect
		// 1.5 give height 10 and width 15.
		height = PopupCamera.orthographicSize * 2.0f;
		width = PopupCamera.aspect * height;
		
		if(LeftIconTexture != null)
			LeftIcon.renderer.material.mainTexture = LeftIconTexture;
		if(RightIconTexture != null)
			RightIcon.renderer.material.mainTexture = RightIconTexture;
		if(MoreGamesIconTexture != null)
			MoreGames.renderer.material.mainTexture = MoreGamesIconTexture;
		
		Vector3 poss = LeftIcon.transform.position;
		// The right icon's x is the right edge minus half of LeftIcon's scale minus offSet.
		// Negating x mirrors the position for the left icon, keeping the same y and z. Example:
		// width 15, scale 2 and offSet 0.25 give 6.25 and -6.25.
		poss.x = (width/2.0f) - LeftIcon.transform.localScale.x/2.0f - offSet;
		RightIcon.transform.position = poss;
		poss.x *= -1;
		LeftIcon.transform.position = poss;
	}
}
