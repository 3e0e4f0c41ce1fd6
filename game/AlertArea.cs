/*
 * While the Player stays inside this trigger, an object named alert makes the parent EnemyAIBasic
 * fire straight away.
 */
using UnityEngine;

public class AlertArea : MonoBehaviour {

	private EnemyAIBasic ParenEnemyAi;


	// Use this for initialization
	void Start () 
	{
		
		ParenEnemyAi= GetComponentInParent <EnemyAIBasic>();

	}
	
	void OnTriggerStay(Collider cols) 
	{

		if(cols.gameObject.tag.Equals("Player"))
		{
			if(this.gameObject.name.Equals("alert"))
			{
				ParenEnemyAi.ShootNow ();
			}

		
		}


	
	}





}
