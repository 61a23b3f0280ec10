/*
 * A one-shot finish trigger. With stopBike set, it asks GameManager to stop the bike. Otherwise it
 * removes player control, ends the level and, 0.5 seconds later, shows the finish particle, plus
 * two more when particleAtEnd is set.
 */
using UnityEngine;

public class EndTrigger : MonoBehaviour {

	public bool stopBike;
	public bool particleAtEnd;
	public GameObject _particle;
	public GameObject _endParticle1;
	public GameObject _endParticle2;

	void Start () {
	
	}

	void OnTriggerEnter()
	{
		if (stopBike) {
			GameManager._manager.StopBIke (); 
				
		} else {
			GameManager._manager._motorCycle.isControllable =false;
			Invoke ("After",0.5f);
			GameManager._manager.EndLevel ();
		}
		collider.enabled = false;
	}

	void After ()
	{
		_particle.SetActive (true);
		if (particleAtEnd) {
			_endParticle1.SetActive (true);
			_endParticle2.SetActive (true);
		}
	}
}
