/*
 * Shows a carousel of bikes or riders, chosen by the bike flag, one item at a time. Dragging turns
 * an invisible target, and Update eases the model toward it. NextBike and PrevBike spin the whole
 * object twice and swap the visible item halfway through via After or After1. They then turn the
 * model to face y 180, and CompletedRotation re-enables input. CheckUnlockStatus shows either the
 * buy controls with the cost or the select button.
 */
using UnityEngine;

public class RotateObjectByUser : MonoBehaviour {
	
	bool forMobile;
	bool touching;
	GameObject _dragTarget;
	public static RotateObjectByUser _rotatingObj;
	GameObject _parentToRotateByUser;
	public GameObject[] _items;
	public GameObject[] _names;
	public GameObject[] _powerBars;
	
	public GUITexture _next;
	public GUITexture _prev;
	public GUITexture _buyItem;
	public GUITexture _select;
	public GUITexture _selectSymbol;
	public GUIText _coinText;
	public GameObject _lockSymbol;
	int itemNumber;
	Vector3 positionVector;
	public bool bike;
	public GUIText _itemCost;
	PurchaseItem _purchase;
	Quaternion startRot;
	float _totalCoins;
	public GameObject _particleEffect;
	
	bool canPress; 
	bool cangoBack;
	bool cangoNext;
	bool canRotate;
	
	public GUITexture unlockAllSidePopUp;
	
	public GameObject middlePopUp;
	
	public GUITexture playBtn;
	
	static int loadedTimes=0;
	
	public static bool fromLevelComp = false;
	/// <summary>
	/// The first enabled instance becomes _rotatingObj; disabling any instance clears it.
	/// </summary>
	void OnEnable ()
	{
		if (_rotatingObj == null)
		{
			_rotatingObj = this;
		}
	}
	
	void OnDisable ()
	{
		if (_rotatingObj != null)
		{
			_rotatingObj = null;
		}
	}
	
	
	void Start()
	{
		
		// The play button shows only when LoadLevel set fromLevelComp before loading this scene,
		// and the flag is cleared so the next visit hides the button.
		if (!fromLevelComp) 
		{
			playBtn.enabled=false;
		}
		else 
		{
			playBtn.enabled = true;
			fromLevelComp = false;
		}
		// _dragTarget is an empty object the drag turns; the model slerps toward its rotation
		// each frame.
		_dragTarget=new GameObject();
		_purchase=transform.GetComponent<PurchaseItem>();
		// The first child is the part that turns. The drag target starts at its rotation, so the
		// model does not jump on the first frame.
		_parentToRotateByUser=transform.GetChild(0).gameObject;
		_dragTarget.transform.rotation=_parentToRotateByUser.transform.rotation;
		forMobile=true;
		_totalCoins=PlayerPrefs.GetInt("TotalCoins");
		
		// Only item 0 starts visible, matching itemNumber's starting value of 0; _items, _names
		// and _powerBars are indexed together.
		for(int i=0;i<_items.Length;i++)
		{
			if(i!=0)
			{
				_items[i].SetActive(false);
				_names[i].SetActive(false);
				_powerBars[i].SetActive(false);
			}
		}	
		
		cangoBack=false;
		cangoNext=true;
		
		iTween.MoveTo(_prev.gameObject,iTween.Hash("x",_prev.transform.position.x-1,"easetype",iTween.EaseType.linear));
		
		_buyItem.enabled=false;
		
		int isUnlocked=0;
		
		bool showSelection=false;
		if(bike)
		{
			isUnlocked=StaticVariables.unlockedBikes[itemNumber];
			if(itemNumber==StaticVariables.bikeNumber)
			showSelection=true;
		}
		else
		{
			isUnlocked=StaticVariables.unlockedCharacters[itemNumber];	
			if(itemNumber==StaticVariables.characterNumber)
			showSelection=true;
		}
		_selectSymbol.enabled=showSelection;
		
		_lockSymbol.SetActive(false);
		

		_itemCost.fontSize=Screen.width/40;
		_coinText.fontSize=Screen.width/62;
		_coinText.text=_totalCoins.ToString();
		_itemCost.enabled=false;
		
		startRot=_parentToRotateByUser.transform.rotation;
		
		canPress=true;
		canRotate=true;
		
		if(Application.loadedLevelName=="BikeSelection")
		{
			middlePopUp.SetActive(false);
			iTween.ColorFrom(unlockAllSidePopUp.gameObject,iTween.Hash("a",0.2,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			
			// Same counting as LevelSelection, but with its own static counter and only in the
			// BikeSelection scene: the middle popup shows on every fourth Start while the saved
			// UnlockedBikes string is not all ones.
			if(PlayerPrefs.GetString("UnlockedBikes")=="1_1_1_1_1" || PlayerPrefs.GetString("UnlockedBikes")=="1_1_1_1_1_")
			{
				unlockAllSidePopUp.enabled=false;
			}
			else
			{
				if(loadedTimes<3)
				{	
					loadedTimes++;
				}
				else
				{
					loadedTimes=0;
					if(!(PlayerPrefs.GetString("UnlockedBikes")=="1_1_1_1_1" || PlayerPrefs.GetString("UnlockedBikes")=="1_1_1_1_1_"))
					{
						middlePopUp.SetActive(true);
					}
				}
			}
		}
	}
	
	void Update()
	{
		if(forMobile)
		{
			for(int i = 0; i < Input.touchCount; i++)
			{
				if(Input.GetTouch(i).phase==TouchPhase.Moved || Input.GetTouch(i).phase==TouchPhase.Began)
				{
					// A touch's horizontal movement turns the target six degrees per pixel, so a 5
					// pixel move is 30 degrees.
					_dragTarget.transform.Rotate(-Vector3.up,Input.GetTouch(i).deltaPosition.x *6);				
				}
			}
		}
		else
		{
			
			if(Input.GetMouseButton(0))
			{
				_dragTarget.transform.Rotate(-Vector3.up,Input.GetAxis("Mouse X")*6);
			}
		}
		
		// A slerp factor of deltaTime*10 closes about a sixth of the gap per frame at 60 fps. It
		// pauses while canRotate is false, so it does not fight the spin tweens.
		if(canRotate)
			_parentToRotateByUser.transform.rotation=Quaternion.Slerp(_parentToRotateByUser.transform.rotation,_dragTarget.transform.rotation,Time.deltaTime*10);
	}
	
	public void NextBike()
	{
		if(canPress)
		{
			canRotate=false;
			canPress=false;
			
			// At the second-last item the next button slides off, because After is about to show
			// the last one.
			if(itemNumber==_items.Length-2)
			{
				cangoNext=false;
				iTween.MoveTo(_next.gameObject,iTween.Hash("x",_next.transform.position.x+1,"easetype",iTween.EaseType.linear));
			}
		
			Vector3 eulerAngle=_dragTarget.transform.rotation.eulerAngles;
		
			if(bike)
			{
				Instantiate(_particleEffect,new Vector3(-0.33f,1.16f,-11),Quaternion.identity);
			}
			else
			{
				Instantiate(_particleEffect,new Vector3(0,1.88f,-6),Quaternion.identity);
			}
		
			iTween.RotateAdd(this.gameObject,iTween.Hash("y",720,"time",1,"easetype",iTween.EaseType.linear,"oncomplete","CompletedRight"));
		
		    Invoke("After",0.5f);
		}
	}
	
	void CompletedRight()
	{
		// Turns the model so its yaw ends at 180. A yaw of 90 adds 90; a yaw of 270 adds
		// 360-270+180 = 270, reaching 540, which is the same as 180.
		if(_parentToRotateByUser.transform.rotation.eulerAngles.y<180)
		{
		   iTween.RotateAdd(_parentToRotateByUser.gameObject,iTween.Hash("y",180-_parentToRotateByUser.transform.rotation.eulerAngles.y,"time",0.5f,"oncomplete","CompletedRotation","oncompletetarget",this.gameObject));
		}
		else
		{
		   iTween.RotateAdd(_parentToRotateByUser.gameObject,iTween.Hash("y",360-_parentToRotateByUser.transform.rotation.eulerAngles.y+180,"time",0.5f,"oncomplete","CompletedRotation","oncompletetarget",this.gameObject));
		}
	}
	
	void CompletedRotation()
	{
		// Resetting the drag target to the start rotation keeps the slerp in Update from turning
		// the model away again.
		_dragTarget.transform.rotation=startRot;
		canRotate=true;
		canPress=true;
	}
	
	
	void CompletedLeft ()
	{
		// Both branches add 180-y, so a yaw of 270 adds -90 and also ends at 180.
		if(_parentToRotateByUser.transform.rotation.eulerAngles.y<180)
		{
		   iTween.RotateAdd(_parentToRotateByUser.gameObject,iTween.Hash("y",180-_parentToRotateByUser.transform.rotation.eulerAngles.y,"time",0.5f,"oncomplete","CompletedRotation","oncompletetarget",this.gameObject));
		}
		else
		{
		   iTween.RotateAdd(_parentToRotateByUser.gameObject,iTween.Hash("y",180-_parentToRotateByUser.transform.rotation.eulerAngles.y,"time",0.5f,"oncomplete","CompletedRotation","oncompletetarget",this.gameObject));
		}
	}
	
	void After ()
	{
		// canPress stays false from the press until CompletedRotation, so each press causes only
		// one swap.
		_items[itemNumber].SetActive(false);
		_names[itemNumber].SetActive(false);
		_powerBars[itemNumber].SetActive(false);
		itemNumber++;	
		_items[itemNumber].SetActive(true);
		_names[itemNumber].SetActive(true);
		_powerBars[itemNumber].SetActive(true);
		if(!cangoBack)
		{
			cangoBack=true;
			iTween.MoveTo(_prev.gameObject,iTween.Hash("x",_prev.transform.position.x+1,"easetype",iTween.EaseType.linear));
		}
		
		CheckUnlockStatus();
	}
	
	public void CheckUnlockStatus()
	{
		int isUnlocked=0;

		bool showSelection=false;
		if(bike)
		{
			isUnlocked=StaticVariables.unlockedBikes[itemNumber];
			if(itemNumber==StaticVariables.bikeNumber)
			showSelection=true;
		}
		else
		{
			isUnlocked=StaticVariables.unlockedCharacters[itemNumber];	
			if(itemNumber==StaticVariables.characterNumber)
			showSelection=true;
		}
		
		if(isUnlocked==0)
		{
			_buyItem.enabled=true;
			_lockSymbol.SetActive(true);
			_itemCost.enabled=true;
			
			if(bike)
					_itemCost.text=StaticVariables.bikesCost[itemNumber].ToString();
			else
					_itemCost.text=StaticVariables.charCost[itemNumber].ToString();
			
			_select.enabled=false;
			// The selected mark shows only when this item is the stored bike or character, whether
			// it is locked or not.
			_selectSymbol.enabled=showSelection;
		}
		else
		{
			_buyItem.enabled=false;
			_lockSymbol.SetActive(false);
			_itemCost.enabled=false;
			_select.enabled=true;
			_selectSymbol.enabled=showSelection;
			
		}
		
		// Coins are read again from PlayerPrefs each time, so the count reflects a purchase made
		// through Buy.
		_totalCoins=PlayerPrefs.GetInt("TotalCoins");
		_coinText.text=_totalCoins.ToString();
	}
	
	public void PrevBike()
	{
		if(canPress)
		{
			canPress=false;
			canRotate=false;
			
			_dragTarget.transform.rotation=startRot;
			
			// Moving back from item 1 lands on item 0, so the previous button slides off.
			if(itemNumber==1)
			{
				cangoBack=false;
				iTween.MoveTo(_prev.gameObject,iTween.Hash("x",_prev.transform.position.x-1,"easetype",iTween.EaseType.linear));
			}
			
			iTween.RotateAdd(this.gameObject,iTween.Hash("y",-720,"time",1,"easetype",iTween.EaseType.linear,"oncomplete","CompletedLeft"));
			Invoke("After1",0.5f);
			
			if(bike)
			{
				Instantiate(_particleEffect,new Vector3(-0.33f,1.16f,-11),Quaternion.identity);
			}
			else
			{
				Instantiate(_particleEffect,new Vector3(0,1.88f,-6),Quaternion.identity);
			}
		}
	}
	
	void After1 ()
	{
		_items[itemNumber].SetActive(false);
		_names[itemNumber].SetActive(false);
		_powerBars[itemNumber].SetActive(false);
		itemNumber--;	
		_items[itemNumber].SetActive(true);
		_names[itemNumber].SetActive(true);
		_powerBars[itemNumber].SetActive(true);
		if(!cangoNext)
		{
			cangoNext=true;
			iTween.MoveTo(_next.gameObject,iTween.Hash("x",_next.transform.position.x-1,"easetype",iTween.EaseType.linear));
		}
		
		// Snaps the model to yaw 180 at the swap, the facing that CompletedLeft also aims for.
		_parentToRotateByUser.transform.rotation=Quaternion.Euler(0,180,0);
		
		CheckUnlockStatus();
	}
	
	public void Selected()
	{
		if(bike)
		{
			StaticVariables.bikeNumber=itemNumber;
		}
		else
		{
			StaticVariables.characterNumber=itemNumber;
		}
		CheckUnlockStatus();
	}
	
	public void Buy()
	{
		 // PurchaseItem on this object makes the purchase; CheckUnlockStatus then redraws the
		 // controls and the coin count from saved values.
		 _purchase.BuyItem(itemNumber,bike);
		CheckUnlockStatus();
	}
	
}
