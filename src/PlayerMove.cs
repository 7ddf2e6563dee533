/*
 * Runs a character that keeps moving forward along its facing under gravity through a
 * CharacterController, and reads mouse-drag gestures and the Jump button as lane changes and
 * jumps. A sideways drag starts a short lerp of x toward a neighbouring lane. An upward drag or
 * the Jump button lifts the character when grounded. Each gesture also sets a state that picks an
 * animation to cross-fade. A coroutine returns any non-Run state to Run. While no lerp is running,
 * x snaps to a fixed value for the current lane.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayerMove : MonoBehaviour 
{
	//public variables
	public static float speed = 5f;
	public static float runAnimationSpeed;
	public static float jumpAnimationSpeed;
	public static float slideAnimationSpeed;

	//public variables
	public float jumpSpeed = 8.0f;
	public float gravity = 20.0f;
	/// <summary>
	/// A drag only counts as a gesture when its vertical difference is below 50 pixels.
	/// </summary>
	float fuzzyGapVartical;
	float fuzzyGapHorizontal;

	bool isLerping;
	float speedTomove;
	private Vector3 moveDirection = Vector3.zero;
	Vector3 previousPosition;
	Vector3 targetPosition;

	CharacterController controller;
	public AnimationClip runAnimation;
	public AnimationClip jumpAnimation;
	public AnimationClip slideLeftAnimation;
	public AnimationClip slideRightAnimation;
	public AnimationClip flyAnimation;
	public AnimationClip surfAnimation;
	public AnimationClip sweepAnimation;
	public Vector3 tempPosition = Vector3.zero;
	int myCurrentLan;
	Vector2 downXYCordinates = Vector2.zero;
	Vector2 upXYCordinates = Vector2.zero;
	Vector2 diffCordinates = Vector2.zero;
	CharacterState _characterState;
	CharacterState _previousState;

	/// <summary>
	/// Lane-move progress: 1 or more means idle, and movePlayer runs only while it is below 1.
	/// </summary>
	private float lerpMoving = 1f;

	// Use this for initialization
	void Start () 
	{
		speed= 5f;
		runAnimationSpeed = 1.7f;
		jumpAnimationSpeed = 2.7f;
		slideAnimationSpeed = 2.0f;
		

		myCurrentLan = 0;
		isLerping = false;
		controller = GetComponent<CharacterController>();
		fuzzyGapVartical = 50;
		fuzzyGapHorizontal = 30;
		speedTomove = 2.0f;
		
		_characterState = CharacterState.Run;
		animation.wrapMode = WrapMode.Loop;
		
		// Jump and slide clips play once, on layers above the looping run clip on layer 0, so they
		// override it while they play.
		animation[jumpAnimation.name].wrapMode = WrapMode.Once;
		animation[slideLeftAnimation.name].wrapMode = WrapMode.Once;
		animation[slideRightAnimation.name].wrapMode = WrapMode.Once;
		animation[jumpAnimation.name].layer = 2;
		animation[slideLeftAnimation.name].layer = 1;
		animation[slideRightAnimation.name].layer = 1;
		
		animation.Stop ();

	}

	// Update is called once per frame
	void Update() 
	{

		if(controller.isGrounded) 
		{
			// Direction is rebuilt only while grounded, so the character keeps its velocity while
			// airborne.
			moveDirection = new Vector3(0, 0, 1);
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;

			// Jump!
			if(Input.GetButtonUp("Jump")) 
			{
				moveDirection.y = jumpSpeed;
				_characterState = CharacterState.Jump;
			}
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			downXYCordinates = Input.mousePosition;
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			upXYCordinates = Input.mousePosition;
			
			// Down minus up gives a positive x for a leftward drag and a negative y for an upward
			// one. For example, down (400,300) and up (300,310) give (100,-10), which takes the
			// SlideLeft branch.
			diffCordinates = downXYCordinates-upXYCordinates;
			
			Debug.Log("Gesture Difference Cordinates : x :"+diffCordinates.x+" y:"+diffCordinates.y);
			
			if(diffCordinates.y<fuzzyGapVartical)
			{
				if(diffCordinates.x >= 80 && !isLerping)
				{
					
					previousPosition = transform.position;
					targetPosition = new Vector3 (transform.position.x+0.85f,0, transform.position.z-2);

					if(controller.isGrounded)
					{
						_characterState = CharacterState.SlideLeft;
					}
					// Lanes run from -1 to 1, so lane -1 cannot go lower. The lane changes only
					// when no earlier move is still in progress.
					if(myCurrentLan >= 0 && !isLerping && lerpMoving >= 1.0f)
					{
						isLerping = true;
						lerpMoving = 0.0f;
						myCurrentLan--;
					}
					
				}
				else if(diffCordinates.x <= -80 && !isLerping)
				{
					
					previousPosition = transform.position;
					targetPosition = new Vector3 (transform.position.x-0.85f,0, transform.position.z-2);

					if(controller.isGrounded)
					{
						_characterState = CharacterState.SlideRight;
					}
					if(myCurrentLan <= 0 && !isLerping && lerpMoving >= 1.0f)
					{
						isLerping = true;
						lerpMoving = 0.0f;
						myCurrentLan++;
					}
					
				}
				else if(diffCordinates.y <= -100)
				{
					// A jump needs ground contact, which stops a second jump in mid-air.
					if(controller.isGrounded)
					{
						moveDirection.y = jumpSpeed;
						_characterState = CharacterState.Jump;
					}
				}
			}
		}

		// Apply gravity. 
		// Gravity is multiplied by deltaTime twice (once here, and once below
		// when the moveDirection is multiplied by deltaTime). This is because
		// gravity should be applied as an acceleration (ms^-2)
		moveDirection.y -= gravity * Time.deltaTime;

		// Move the controller
		controller.Move(moveDirection * Time.deltaTime);

		if(lerpMoving <1)
		{
			movePlayer();
		}
		/*******ANIMATION LOGIC********************/
		if(_characterState == CharacterState.Jump)
		{
			animation[jumpAnimation.name].speed = jumpAnimationSpeed;
			animation.CrossFade(jumpAnimation.name); //then play the jumpAnimation
		}
		if(_characterState == CharacterState.SlideRight)
		{
			animation[slideRightAnimation.name].speed = slideAnimationSpeed;
			animation.CrossFade(slideRightAnimation.name);
		}
		if(_characterState == CharacterState.SlideLeft)
		{
			animation[slideLeftAnimation.name].speed = slideAnimationSpeed;
			animation.CrossFade(slideLeftAnimation.name);
		}
		if(_characterState == CharacterState.Sweep)
		{
			animation[sweepAnimation.name].speed = 1.2f;
			animation.CrossFade(sweepAnimation.name);
		}
		if(_characterState == CharacterState.Run)
		{
			animation[runAnimation.name].speed = runAnimationSpeed;
			animation.CrossFade(runAnimation.name);
		}
		// A state other than Run falls back to Run 0.5 s after it begins.
		if(_characterState != CharacterState.Run && _characterState != _previousState){
			// Cancels any pending revert, so the 0.5 s restarts from the newest state. The
			// comparison with _previousState starts the coroutine once, on the frame the state
			// changes.
			StopAllCoroutines();
			StartCoroutine(WaitForChangeStateToRunAgain(0.5f));
		}
		_previousState = _characterState;
		/**************************************/
		if(!isLerping)
		{
			// Fixed x values are 0.85 apart: lane 0 is at -0.022, so lane -1 is at -0.022+0.85 ≈
			// 0.828 and lane 1 is at ≈ -0.872.
			if(myCurrentLan == 0 )
			{
				Vector3 position = transform.position;
				position.x = -0.02219102f;
				transform.position = position;
			}
			else if(myCurrentLan == 1 )
			{
				Vector3 position = transform.position;
				position.x = -0.872191f;
				transform.position = position;
			}
			else if(myCurrentLan == -1 )
			{
				Vector3 position = transform.position;
				position.x = 0.827809f;
				transform.position = position;
			}
		}
	}

	IEnumerator WaitForChangeStateToRunAgain(float waitTime) 
	{
		yield return new WaitForSeconds(waitTime);
		// The next Update then cross-fades back to the run clip.
		_characterState = CharacterState.Run;
	}

	void movePlayer()
	{
		// Progress grows by twice deltaTime, so it reaches 1 in about 0.5 s.
		lerpMoving += Time.deltaTime*2;
		
		Vector3 position = transform.position;
		// The maximum step is 2×progress from the start x. Covering 0.85 needs progress ≥ 0.425,
		// about 0.21 s, after which x stays at the target.
		position.x = Mathf.MoveTowards(previousPosition.x, targetPosition.x, speedTomove*lerpMoving);
		transform.position = position;
		
		// Progress stays above 1, which satisfies the ≥ 1 check that the next lane change needs.
		if(lerpMoving > 1.0f)
		{
			isLerping = false;
		}
	}

	private enum CharacterState
	{
		Run,
		Jump,
		SlideLeft,
		SlideRight,
		Fly,
		Surf,
		Sweep
	}
}
