/*
 * Pages six purchase packs in two groups of three. Start fades in the first three frames, raises
 * packs 0 to 2 from below and disables buy buttons 3 to 5. OnNextClick and OnPrevClick swap which
 * group sits at y 0.405 with its buy buttons enabled and shaking, while the other group is parked
 * at y 1.4.
 */
using UnityEngine;

public class PurchseStore : MonoBehaviour {

	public GUITexture[] _packs;
	public GUITexture[] _frames;
	public GUITexture[] _buy;
	public GUITexture _next;
	public GUITexture _back;
	
	void Start ()
	{
		for(int i=0;i<3;i++)
		{
			iTween.FadeFrom(_frames[i].gameObject,iTween.Hash("alpha", 0, "time",1));
			iTween.MoveFrom(_packs[i].gameObject,iTween.Hash("y", -1.4f, "time",1));
			_buy[i+3].enabled=false;
		}
		iTween.MoveAdd(_back.gameObject,iTween.Hash("x",-0.5f,"time",1));
	}
	
	void Update ()
	{
		
	}
	
	void OnNextClick()
	{
		// The back and next buttons shift together by half a screen width, and OnPrevClick shifts
		// them back.
		iTween.MoveAdd(_back.gameObject,iTween.Hash("x",0.5f,"time",1));
		iTween.MoveAdd(_next.gameObject,iTween.Hash("x",0.5f,"time",1));
		
		for(int i=0;i<3;i++)
		{
			iTween.MoveTo(_packs[i].gameObject,iTween.Hash("y", 1.4f, "time",1));
			_buy[i].enabled=false;
		}
		
		for(int i=3;i<6;i++)
		{
			iTween.MoveTo(_packs[i].gameObject,iTween.Hash("y", 0.405f, "time",1));
			_buy[i].enabled=true;
			iTween.ShakePosition(_buy[i].gameObject,new Vector3(0.01f,0,0),.5f);
		}
	}
	
	void OnPrevClick()
	{
		iTween.MoveAdd(_back.gameObject,iTween.Hash("x",-0.5f,"time",1));
		iTween.MoveAdd(_next.gameObject,iTween.Hash("x",-0.5f,"time",1));
		
		for(int i=0;i<3;i++)
		{
			iTween.MoveTo(_packs[i].gameObject,iTween.Hash("y", 0.405f, "time",1));
			_buy[i].enabled=true;
			iTween.ShakePosition(_buy[i].gameObject,new Vector3(0.01f,0,0),.5f);
		}
		
		for(int i=3;i<6;i++)
		{
			iTween.MoveTo(_packs[i].gameObject,iTween.Hash("y", 1.4f, "time",1));
			_buy[i].enabled=false;
		}
	}
}
