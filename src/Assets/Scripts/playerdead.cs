/*
 * Moves a character with A/D or on-screen touch buttons, flipping it and driving the walk
 * animation, and in triggers named exit or replay, W or Up quits or loads scene 1. FakeButton
 * turns touches into the Pressed flags by raycasting from Camera1 onto colliders named Left_B,
 * Right_B, Up_B and Use_B. Update calls Walk before FakeButton, so Walk reads flags set on the
 * previous frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class playerdead : MonoBehaviour {
	public float speed;
	Animator mana;

	public Camera Camera1;
	
	public bool LeftPressed;
	public bool RightPressed;
	public bool UpPressed;
	public bool UsePressed;
	public bool ItemPressed;
	public bool PausePressed;
	
	/// <summary>
	/// True while facing the side that D moves toward; each Flip toggles it with the scale.
	/// </summary>
	public bool direction = true;

	float timeb;
	void Start () {
		mana = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		
		Walk();
		FakeButton();
		
	}
	void Walk(){
		if(Input.GetKey(KeyCode.A)  || LeftPressed){

			if(mana){
				mana.SetInteger("walk", 1);
			}
			
			transform.Translate(Vector3.left*Time.deltaTime*speed);
			if(direction){
				Flip();
				}
			}else if (Input.GetKeyUp(KeyCode.A) || !LeftPressed)
		         {
			        if(mana){
				    mana.SetInteger("walk", 0);
			}
		}
		if(Input.GetKey(KeyCode.D) || RightPressed){

			if(mana){
				mana.SetInteger("walk", 1);
			}
			
			transform.Translate(Vector3.right*Time.deltaTime*speed);
			if(!direction){
				Flip();
				}
			
		}else if (Input.GetKeyUp(KeyCode.D) || RightPressed)
		         {
			        if(mana){
				    mana.SetInteger("walk", 0);

			}
		}
	}
	void Flip(){
		// Flip mirrors the object by negating localScale.x, e.g. 1 becomes -1, so calling it twice
		// restores the original.
		direction = !direction;
		
		Vector3 V3 = transform.localScale;
		V3.x = V3.x*-1 ;
		transform.localScale = V3;
	}
	void OnTriggerStay(Collider other) {
		if (other.name == "exit"){
			if (Input.GetKey(KeyCode.W)  || UpPressed){
				Application.Quit ();
			}
		}
		
		if(other.name == "replay"){
			if (Input.GetKey(KeyCode.W)  || UpPressed){
				// Loads the scene named 1 while W or Up is held in the replay trigger.
				SceneManager.LoadScene ("1");
			}
		}
	}
	void FakeButton(){  
		
		// Flags stay set while touches keep hitting colliders; they clear when a touch hits
		// nothing or no touch remains, and a touch in the Ended phase changes nothing until the
		// next frame with no touches.
		if(Input.touchCount > 0)
		{
			if(Input.GetTouch (0).phase == TouchPhase.Began || Input.GetTouch (0).phase == TouchPhase.Moved) 

			{
         

				Ray ray = Camera1.ScreenPointToRay (Input.GetTouch (0).position);   //从摄像机发出到触摸点的射线

				RaycastHit hitInfo;  //摄像机发出射线后碰触到物体将物体信息反馈给射线信息

				// Hitting a collider that is no button leaves all flags as they were.
				if (Physics.Raycast(ray, out hitInfo)) {  //对象射线设为射线信息，如果射线触摸到物体
					print ("碰撞对象: " + hitInfo.collider.name); //输出触摸到物体的名字
					if(hitInfo.collider.name == "Left_B"){
			
						LeftPressed = true;
					}
					if(hitInfo.collider.name == "Right_B"){
						RightPressed = true;
					}
					if(hitInfo.collider.name == "Up_B"){
						UpPressed = true;
					}
					if(hitInfo.collider.name == "Use_B"){
						UsePressed = true;
					}
					Debug.DrawLine(ray.origin, hitInfo.point, Color.red);
				}else{
					UsePressed = false;
					UpPressed = false;
					ItemPressed = false;
					LeftPressed = false;
					RightPressed = false;
					if(mana){
					mana.SetInteger("walk", 0);
				}
				}
			}
			// A second touch lets two buttons be held, such as Left_B and Up_B, but if its ray
			// hits nothing it clears the flags the first touch set.
			if(Input.touchCount > 1 && (Input.GetTouch (1).phase == TouchPhase.Began || Input.GetTouch (1).phase == TouchPhase.Moved)) 
			
			{
			
			
				Ray ray = Camera1.ScreenPointToRay (Input.GetTouch (1).position);   //从摄像机发出到触摸点的射线
			
				RaycastHit hitInfo;  //摄像机发出射线后碰触到物体将物体信息反馈给射线信息
			
				if (Physics.Raycast(ray, out hitInfo)) {  //对象射线设为射线信息，如果射线触摸到物体
					print ("碰撞对象: " + hitInfo.collider.name); //输出触摸到物体的名字
					if(hitInfo.collider.name == "Left_B"){
					
						LeftPressed = true;
					}
					if(hitInfo.collider.name == "Right_B"){
						RightPressed = true;
					}
					if(hitInfo.collider.name == "Up_B"){
						UpPressed = true;
					}
					if(hitInfo.collider.name == "Use_B"){
						UsePressed = true;
					}
					Debug.DrawLine(ray.origin, hitInfo.point, Color.red);
				}else{
					UsePressed = false;
					UpPressed = false;
					ItemPressed = false;
					LeftPressed = false;
					RightPressed = false;
					if(mana){
						mana.SetInteger("walk", 0);
					}
				}
			}
		}else {
			UsePressed = false;
			UpPressed = false;
			ItemPressed = false;
			LeftPressed = false;
			RightPressed = false;
			if(mana){
				mana.SetInteger("walk", 0);
			}
		}
	}
}
