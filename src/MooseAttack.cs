/*
 * Moves an animated enemy through three stages tracked by counter: run to RunTarget, close in on
 * Attacktarget while facing Player, then play the attack clip while retreating to Escapetarget.
 * Each stage advances when the position lands exactly on its target, which MoveTowards does once
 * the remaining distance fits in one step. Reaching Attacktarget raises Healthfall, and the next
 * Update takes 1.8 from GameManager.PlayerHealth.
 */
using UnityEngine;

public class MooseAttack : MonoBehaviour
{

	int counter = 1;
	bool Attackbool = true;
	public Transform RunTarget;
	public Transform Attacktarget;
	public Transform Escapetarget;
	
	public float speed;
	
	public AnimationClip Run;
	public AnimationClip Attack;
	
	public Transform model;

	private Transform _me;
	
	public Transform Player ;
	bool Healthfall;

	void Start()
	{
		counter = 1;
		// Wrap modes are set on model's Animation, while playback below uses this object's own
		// Animation component.
		model.GetComponent<Animation>()[Run.name].wrapMode = WrapMode.Loop;
		
		model.GetComponent<Animation>()[Attack.name].wrapMode = WrapMode.Loop;
		
		if(!_me)
		{
			_me = transform;
			
		}
	}
	void Update()
	{
		if(Healthfall)
		{
			// Applied before the pause check; it normally hits once, as the same Update that sets
			// it starts moving away from Attacktarget.
			GameManager.PlayerHealth-=1.8f;
			Healthfall=false;
		}
		
		if (!GameManager.isPause)
		 {
			     if(!Attackbool)
				 {
						GetComponent<Animation>().Stop(Attack.name);
						GetComponent<Animation>().Play(Run.name);
						
				 }
		
				if(counter == 1 )
				{
					float step = speed * Time.deltaTime; 
					transform.position = Vector3.MoveTowards(transform.position, RunTarget.position, step);
					
					// Slerp by deltaTime × 9 turns about 15% of the remaining angle per frame at
					// 60 fps.
					_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(RunTarget.position - _me.position), Time.deltaTime * 9);
					GetComponent<Animation>().Play(Run.name);
				
				}
				if( transform.position == RunTarget.position)
				{
					counter=2;
				}
				if(counter == 2)
				{
					float step = speed * Time.deltaTime; 
					transform.position = Vector3.MoveTowards(transform.position, Attacktarget.position, step);
					
					_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(Player.position - _me.position), Time.deltaTime * 9);
					GetComponent<Animation>().Play(Run.name);
					
				}
				if( transform.position == Attacktarget.position)
				{
					counter=3;
					Healthfall=true;
				}
				if(counter == 3)
				{
			
					if(Attackbool)//This checks whether it is attacked or not.
					{
						
						GetComponent<Animation>().Stop(Run.name);
						GetComponent<Animation>().Play(Attack.name);
					}
					float step = speed * Time.deltaTime; 
					transform.position = Vector3.MoveTowards(transform.position, Escapetarget.position, step);
					
					_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(Escapetarget.position - _me.position), Time.deltaTime * 9);
				
					// Queued again every stage-3 frame; the first call, 0.8 s in, switches the
					// clip back to Run while the retreat continues.
					Invoke("Escape",0.8f);
				}	
		}
	}
	void Escape()
	{
		Attackbool=false;
	}
	
}
