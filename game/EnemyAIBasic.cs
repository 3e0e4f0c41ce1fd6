/*
 * Controls one enemy that moves along a spline. IncreaseSlider fills an alert slider, and
 * FixedUpdate drains it through DecreaseSlider while SliderStatus is set. When the slider is full,
 * ShootNow stops the player, turns the enemy, fires and fails the level. If the player strikes
 * first, AttackByPlayer reports the kill and plays the death sequence. The isFinal flag lets only
 * the first of these two outcomes run, and only once.
 */
using UnityEngine;
using System.Collections;
using SWS;
using UnityEngine.UI;
using System.Collections.Generic;




public class EnemyAIBasic : MonoBehaviour {
	public LevelEnemiesMgr levelMgnr;
	/// <summary>
	/// This is also the player object: ShootNow reaches the player's Animator, control script and
	/// Rigidbody through it.
	/// </summary>
	public Transform PlayerPoint_;   // Destination
	public float StopDistance;
	public LayerMask zmask;
	public GameObject  Player_Cams;
	public GameObject InternalCam;
	public GameObject Alert;
	private int destPoint ;
	public Slider slider_;
	public GameObject AnimationSlider;
	Animation SliderAnim;
	Animator Player_Animator;
	Animator Self_Animations;
	private SWS.splineMove mover_;
	float distance;
	/// <summary>
	/// Whichever of ShootNow or AttackByPlayer runs first sets this; both check it, so the other
	/// becomes a no-op.
	/// </summary>
	[HideInInspector]
	bool isFinal=false;

	[HideInInspector]
	public bool CanShootFinally;
	/// <summary>
	/// While true, FixedUpdate drains the slider each physics step; DecreaseSlider clears it once
	/// the value hits zero.
	/// </summary>
	[HideInInspector]
	public bool SliderStatus;
	UnityStandardAssets.Cameras.ProtectCameraFromWallClip cameraWall;





	// Use this for initialization
	void Start () 
	{

		if(GetComponent<SWS.splineMove>())
		{
		mover_= GetComponent<SWS.splineMove>();


		}

		SliderAnim = AnimationSlider.GetComponent<Animation>();
		Player_Animator = PlayerPoint_.transform.GetComponent <Animator>();
		Self_Animations = GetComponent<Animator> ();
		cameraWall = Player_Cams.transform.GetComponentInChildren<UnityStandardAssets.Cameras.ProtectCameraFromWallClip>();


	}

	public void IncreaseSlider()
	{
	slider_.gameObject.SetActive (true);
		// At 0.001 per call, an empty slider needs about 1000 calls to reach its maximum of 1; the
		// next call after that fires.
		if(slider_.value <1)
		{
		slider_.value += 0.001f;
		}

		else
		{
		ShootNow();

		}
		// Above half, the warning animation plays; DecreaseSlider stops it again below half.
		if(slider_.value > 0.5f)
		{
		SliderAnim.Play ();

		}

		// Wall-clip protection for the camera is off while the meter fills and back on while it
		// drains.
		if(cameraWall)
		{
			cameraWall.enabled = false;
		}


	}

	public void DecreaseSlider()
	{

		if(slider_.value>0)
		{
		// The slider drains eight times faster than it fills, so a full slider empties in about
		// 125 steps.
		slider_.value -= 0.008f;
		slider_.gameObject.SetActive (true);
		}

		else
		{
			// Once the slider is empty it is hidden and SliderStatus is cleared, which stops
			// FixedUpdate from calling this again.
			slider_.gameObject.SetActive (false);
			slider_.value=0;
			SliderStatus =  false;
		}

		if(slider_.value<0.5f)
		{
		SliderAnim.Stop ();

		}

		if(cameraWall)
		{
			cameraWall.enabled = true;
		}

		Debug.Log("decr");
	}

	public void ShootNow()
	{
		if(!isFinal)
		{
			InternalCam.SetActive (true);
		// Untagging the player means AlertArea's Player check no longer matches, so the trigger
		// cannot call ShootNow again.
		PlayerPoint_.gameObject.tag = "Untagged";
		PlayerPoint_.gameObject.layer = 0;
		slider_.gameObject.SetActive(false);
		Self_Animations.SetFloat ("Speed", 0.0f);
			if(Player_Animator)
			{
				Player_Animator.SetFloat ("Speed", 0.0f);
			}
		PlayerPoint_.gameObject.GetComponent <UnityStandardAssets.Characters.ThirdPerson.ThirdPersonUserControl>().enabled=false;
		PlayerPoint_.gameObject.GetComponent <Rigidbody>().isKinematic=true;

		Alert.SetActive (false);
		// mover_ is set only when a splineMove exists, and this call needs one.
		mover_.Pause();
		Destroy (mover_);
		Destroy (GetComponent<SWS.MoveAnimator>());
		Player_Cams.SetActive (false);
		LookAtAngles();
		StartCoroutine ("FireDelay");
		levelMgnr.HideControls ();
		Destroy(GetComponentInChildren <alertInformer>());

		// The level fails immediately, while FireDelay plays the shot over the next second.
		levelMgnr.LevelFail_Fire ();

		 isFinal=true;
			
		}

	}

	/// <summary>
	/// Timeline: shoot starts at 0.2 s, the player dies and sounds play at 0.7 s, and shoot resets
	/// at 1.0 s.
	/// </summary>
	IEnumerator FireDelay()
	{
		yield return new WaitForSeconds(0.2f);
		Self_Animations.SetBool ("shoot", true);

		yield return new WaitForSeconds(0.5f);
		if(Player_Animator)
		{
		Player_Animator.SetTrigger ("die");
		}

		levelMgnr.PlayerDieSound ();
		levelMgnr.ShootSound ();


		yield return new WaitForSeconds (0.3f);
		Self_Animations.SetBool ("shoot", false);



	}

	public void AttackByPlayer()
	{
		if(!isFinal)
		{
			this.gameObject.tag = "Untagged";
			this.gameObject.layer = 0;
			isFinal=true;
			Alert.SetActive (false);
			slider_.gameObject.SetActive(false);
			Self_Animations.SetFloat ("Speed", 0.0f);
				Self_Animations.SetBool("shoot",false);
				// The kill is reported once, because isFinal is already set above.
				GetComponentInParent <LevelEnemiesMgr>().UpdateKillStatus ();
			StartCoroutine("delayinCollider");
			mover_.Pause();
			Destroy (mover_);
			Destroy (GetComponent<SWS.MoveAnimator>());
			Destroy(GetComponentInChildren <alertInformer>());
			isFinal=true;
		Debug.Log ("attacked");
		}

	}



	/// <summary>
	/// The die trigger fires at 0.8 s, and the collider is removed only at 3.8 s.
	/// </summary>
	IEnumerator delayinCollider()
	{
		yield return new WaitForSeconds(0.8f);

		Self_Animations.SetTrigger ("die");

		levelMgnr.EnemyDieSound ();
		yield return new WaitForSeconds(3f);

		Destroy(GetComponent<CapsuleCollider>());

	}

	void FixedUpdate () 
	{
		if(SliderStatus)
		{
			DecreaseSlider ();
		}



	}

	public void LookAtAngles()
	{

		this.transform.LookAt(PlayerPoint_);
		// Keeps only the yaw, so the enemy faces the player without tilting when their heights
		// differ.
		this.transform.eulerAngles= new Vector3(0, this.transform.eulerAngles.y, 0);

	}






}
