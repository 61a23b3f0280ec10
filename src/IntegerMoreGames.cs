/*
 * Connects the game to a native Android web-view class through AndroidJavaClass calls. Those calls
 * show more-games pages, sharing, rate and promo popups and toasts. IsMoreGamesShowing and
 * IsExitShowing record which web view is open. Update uses them to toggle the exit page on the
 * back key, and unityhideWebView clears them. Start publishes this instance through myScript.
 */
using UnityEngine;

public class IntegerMoreGames : MonoBehaviour {
		
	/// <summary>
	/// Assigned in Start, so it stays null until this component has started.
	/// </summary>
	public static IntegerMoreGames myScript = null;

	[HideInInspector]
	public bool IsMoreGamesShowing = false;

	[HideInInspector]
	public bool IsExitShowing = false;
	
	[HideInInspector]
	public string MoreGamesURL;

	[HideInInspector]
	public string ExitPageURL;

	[HideInInspector]
	public string GameObjName;

	void Start(){
		myScript = this;
	}

	/// <summary>
	/// Reads the native class's static mContext object and calls setupViewStatic on that instance
	/// rather than on the class.
	/// </summary>
	public void AndroidCallNonStatic()
	{
		using(AndroidJavaClass class1 = new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
		{
			using(AndroidJavaObject class2 = class1.GetStatic<AndroidJavaObject>("mContext"))
			{
				class2.Call("setupViewStatic");
			}
		}
	}

	/// <summary>
	/// Opens MoreGamesURL in the native web view, passing the package name from AdIDs.
	/// </summary>
	public void AndroidCallStatic()
	{
		using(AndroidJavaClass class1 = new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
		{
			class1.CallStatic("showWebView",MoreGamesURL,AdIDs.GamePackageName);
		}
	}
	
	void OnGUI()
	{
	}
		
	public void ShowMoreGames()
	{
		// The {0} placeholder is filled with IntegerAdsManager's PublisherName, giving a store
		// search for that publisher's apps.
		string moreGamesURL = "market://search?q=pub:{0}";
		string formatedURL = string.Format(moreGamesURL,IntegerAdsManager.Instance.PublisherName);

		Application.OpenURL(formatedURL);
	}
	
	public void Share()
	{
		using(AndroidJavaClass class1 = new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
		{
			class1.CallStatic("nativeshare",AdIDs.GameUrl,AdIDs.GameName + "\n" + AdIDs.Description);
		}
	}
	
	public void ShowRatePopup()
	{
		Debug.Log("Showing Rate popup");
		using(AndroidJavaClass class1 = new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
		{
			// Sends the game name together with GameObjName and the method name RateCallBack.
			class1.CallStatic("showRatePopup",AdIDs.GameName,GameObjName,"RateCallBack");
		}
	}
	
	public void ShowPromoPopup(string Description)
	{
		Debug.Log("Showing Rate popup");
		using(AndroidJavaClass class1 = new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
		{
			class1.CallStatic("showPromo",AdIDs.GameName,GameObjName,"PromoCallBack",Description);
		}
	}
	
	public void ShowToast(string message)
	{
		Debug.Log("Showing Rate popup");
		using(AndroidJavaClass class1 = new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
		{
			class1.CallStatic("showToastMessage",message);
		}
	}
	
	void unityhideWebView(string str)
	{
		print("---unityhidewebview---");
		// Clearing both flags makes the next back press open the exit page instead of hiding a
		// view.
		IsMoreGamesShowing = false;
		IsExitShowing = false;
	}
	
	void unityhideGplus(string str)
	{
		print("---unity hide gplus---");
		// Hides GPlus after 2 seconds and shows it again 2.5 seconds after this call, half a
		// second later.
		Invoke("HideGplus", 2);
		Invoke("ShowGplus", 2.5f);
	}
	
	public void ShowGplus()
	{
		GPlus.Instance.Show();
	}
	
	public void HideGplus()
	{
		GPlus.Instance.Hide();
	}
	
	void Update () {
		
		// Outside GAME_PLAY on Android, the back key closes the open web view, checking more-games
		// first. If no view is open, it shows the exit page. During GAME_PLAY it asks GameManager
		// for the quit popup instead.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			
			print("---pluginTest backSPace pressed" + IntegerAdsManager.currentStateOfGame);
			
			if (IntegerAdsManager.currentStateOfGame != GameState.GAME_PLAY){
				Debug.Log("webview showing");
				if (Application.platform == RuntimePlatform.Android) {
					
					using(AndroidJavaClass class1 = new AndroidJavaClass("com.bribevia.moregames.webViewClass"))
					{
						if (IsMoreGamesShowing == true){
							class1.CallStatic("hideWebView");
							IsMoreGamesShowing = false;
						}
						else if (IsExitShowing == true){
							Debug.Log("Is Showing already.. hiding now");
							class1.CallStatic("hideWebView");
							IsExitShowing = false;
						}
						else {
							Debug.Log("Is hide already.. showing now");
							// Setting the flag here sends the next back press down the hide
							// branch.
							class1.CallStatic("showWebView",ExitPageURL,AdIDs.GamePackageName);
							IsExitShowing = true;
						}
					}
				}
			}
			else{
				Debug.Log("Are you sure you want to quite..?");
				GameManager._manager.ShowQuitPopUp();
			}
		}
	}
}
