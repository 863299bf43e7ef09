/*
 * Drives the match camera once per frame after other objects have moved, picking a placement rule
 * from the CoreGame state on the same GameObject. In open play it eases toward the ball owner, or
 * toward target when nobody owns the ball. During set pieces it snaps behind the taker, and on a
 * goal it frames the scorer and hides the other players. Each state check is a separate if, so a
 * state matched by two blocks runs both and the later block's position wins. Training mode skips
 * the state checks and only follows the owner or target.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Timers;

public class Camera_Script : MonoBehaviour
{
	/// <summary>
	/// sphere supplies the owner followed in open play; ball supplies lastBallOwner for goals and
	/// the owner for goal kicks.
	/// </summary>
	public Ball sphere;
	public Ball ball;
	
	public Transform target;

	/// <summary>
	/// Added to the followed position; the open-play states add a further 3 units of height on top,
	/// while break time and training do not.
	/// </summary>
	public Vector3 targetOffsetPos;
	
	public float distance = 10.0f;
	public float height = 5.0f;
	
	public float heightDamping = 2.0f;
	public float rotationDamping = 30.0f;
	bool shouldChangeRotationtoZero = true;
	bool shouldChangeRotationto180 = true;

	private GameObject effects;
	private GameObject camera1;
	private GameObject camera2;

	/// <summary>
	/// Set to the camera position at the start of each branch and overwritten before every lerp, so
	/// it carries nothing from one frame to the next.
	/// </summary>
	private Vector3 oldPos;

	private CoreGame coregame;
	// Use this for initialization
	void Start ()
	{
		// Both alternate cameras are looked up by tag and start disabled.
		camera1 = GameObject.FindGameObjectWithTag("Camera1");
		camera2 = GameObject.FindGameObjectWithTag("Camera2");
		camera1.SetActive(false);
		camera2.SetActive(false);
        // CoreGame must sit on this same GameObject, because every LateUpdate branch reads its
        // state.
        coregame = GetComponent<CoreGame>();
	}
	
	// Update is called once per frame
	void LateUpdate ()
	{
		// LateUpdate runs after all Update calls, so the frame's player and ball movement is
		// already applied when the camera is placed.
		if(GameModeManager.mode != GameModeManager.GameMode.TRAINING)
		{
			// Open-play follow also covers kick-off and two of the goal-kick states; the goal-kick
			// block further down then overrides the position for those two.
			if(coregame.GetState() == CoreGame.InGameState.PLAYING ||coregame.GetState()==CoreGame.InGameState.GOAL_KICK_RUNNING || coregame.GetState() == CoreGame.InGameState.GOAL_KICK_KICKING ||coregame.GetState()==CoreGame.InGameState.PREPARE_TO_KICK_OFF ||coregame.GetState()== CoreGame.InGameState.KICK_OFF)
			{
				Vector3 currentPos = new Vector3(0, 0, 0);
				
				if (sphere.owner != null)
				{
					oldPos = transform.position;
					currentPos = new Vector3(sphere.owner.transform.position.x + targetOffsetPos.x, sphere.owner.transform.position.y + targetOffsetPos.y + 3.0f, sphere.owner.transform.position.z + targetOffsetPos.z);
					// Each frame covers 70% of the remaining gap: 10 units away becomes 3, then
					// 0.9, which keeps the camera tight on the player with the ball. The step is
					// per frame, not scaled by Time.deltaTime.
					float x = Mathf.Lerp(oldPos.x, currentPos.x, 0.7f);
					float y = Mathf.Lerp(oldPos.y, currentPos.y, 0.7f);
					float z = Mathf.Lerp(oldPos.z, currentPos.z, 0.7f);
					
					transform.position = new Vector3(x, y, z);
					transform.LookAt(sphere.owner.transform);
					
				}
				
				else
				{
					oldPos = transform.position;
					currentPos = new Vector3(target.position.x + targetOffsetPos.x, target.position.y + targetOffsetPos.y + 3.0f, target.position.z + targetOffsetPos.z);
					// With a loose ball the factor drops to 0.07, so a 10-unit gap only shrinks to
					// 9.3 in one frame, giving a slow drift toward target.
					float x = Mathf.Lerp(oldPos.x, currentPos.x, 0.07f);
					float y = Mathf.Lerp(oldPos.y, currentPos.y, 0.07f);
					float z = Mathf.Lerp(oldPos.z, currentPos.z, 0.07f);
					
					transform.position = new Vector3(x, y, z);
					transform.LookAt(target);
				}
				
			}
			
			if(coregame.GetState()==CoreGame.InGameState.BREAK_TIME)
			{
				oldPos = transform.position;
				// Break time uses the offset without the extra 3 units of height.
				Vector3 currentPos = new Vector3(target.position.x + targetOffsetPos.x, target.position.y + targetOffsetPos.y, target.position.z + targetOffsetPos.z);
				float x = Mathf.Lerp(oldPos.x, currentPos.x, 0.07f);
				float y = Mathf.Lerp(oldPos.y, currentPos.y, 0.07f);
				float z = Mathf.Lerp(oldPos.z, currentPos.z, 0.07f);
				
				transform.position = new Vector3(x , y , z);
				transform.LookAt(target);
			}
			if(coregame.GetState() == CoreGame.InGameState.CORNER_CHASING ||coregame.GetState()==CoreGame.InGameState.CORNER_DOING)
			{
				// The corner taker is read from candidateToThrowIn, the same field as throw-ins;
				// when it is null the camera keeps its last placement.
				GameObject taker = coregame.candidateToThrowIn;
				if(taker)
				{
					// Snaps without easing to 6.5 units behind and 2.3 above the taker along the
					// taker's own axes, looking over the taker toward target.
					transform.position = taker.transform.position - taker.transform.forward * 6.5f + taker.transform.up * 2.3f;
					transform.LookAt(target);
				}
			}
			if(coregame.GetState() == CoreGame.InGameState.THROW_IN_CHASING ||coregame.GetState()==CoreGame.InGameState.THROW_IN_DOING)
			{
				GameObject taker = coregame.candidateToThrowIn;
				if(taker)
				{
					// Throw-ins sit farther back and higher, at 10 behind and 3 up.
					transform.position = taker.transform.position - taker.transform.forward * 10.0f + taker.transform.up * 3.0f;
					transform.LookAt(target);
				}
			}
			
			if (coregame.GetState() == CoreGame.InGameState.GOAL)
			{
				// A team 1 scorer outside half time gets a fixed framing, 2 above and 6 along
				// world z from the scorer, whatever way the scorer faces.
				if(ball.lastBallOwner.tag == "PlayerTeam1" && coregame.isHalfTime == false )
				{
					transform.position = new Vector3( ball.lastBallOwner.transform.position.x, ball.lastBallOwner.transform.position.y + 2.0f, ball.lastBallOwner.transform.position.z + 6.0f );
					transform.LookAt( ball.lastBallOwner.transform.position );
					
					hideAllPlayers();
					
				}
				else if(ball.lastBallOwner.tag == "GoalKeeper_opponent" || ball.lastBallOwner.tag == "GoalKeeper")
				{
					// A goal credited to a goalkeeper is reassigned to the first object tagged
					// with the scoring side, chosen by scoredbyvisiting, so the framing has a
					// field player to centre on; this branch leaves the other players visible.
					if(coregame.scoredbyvisiting == true)
					{
						ball.lastBallOwner = GameObject.FindGameObjectWithTag("OponentTeam");
					}else
					{
						ball.lastBallOwner = GameObject.FindGameObjectWithTag("PlayerTeam1");

					}
					
					Debug.LogError("----------Accidental goal by goal-keeper.");

					// Places the camera 6 units in front of the player and 2.5 up, facing back at
					// them.
					transform.position = ball.lastBallOwner.transform.position + ball.lastBallOwner.transform.forward * 6.0f + ball.lastBallOwner.transform.up * 2.5f;
					transform.LookAt( ball.lastBallOwner.transform.position );
				}
				else{
					transform.position = ball.lastBallOwner.transform.position + ball.lastBallOwner.transform.forward * 6.0f + ball.lastBallOwner.transform.up * 2.5f;
					transform.LookAt( ball.lastBallOwner.transform.position );
					
					hideAllPlayers();
				}
			}
			
			if(coregame.GetState() == CoreGame.InGameState.GOAL_KICK_RUNNING || coregame.GetState() == CoreGame.InGameState.GOAL_KICK || coregame.GetState() == CoreGame.InGameState.GOAL_KICK_KICKING)
			{
				// This local target hides the target field inside the block; this.target below
				// still means the field.
				GameObject target = ball.owner;
				if (target)
				{
					// The goal-kick spot is 15 behind and 4 above the ball owner, and each frame
					// covers 75% of the gap to it. Because this block runs after open-play follow,
					// it sets the final position in GOAL_KICK_RUNNING and GOAL_KICK_KICKING.
					Vector3 goalKickPosition = target.transform.position - target.transform.forward * 15.0f + target.transform.up * 4.0f;
					transform.position = Vector3.Lerp(transform.position, goalKickPosition, 0.75f);
					transform.LookAt(this.target);
				}
			}
			
			// Runs on every frame that the state holds.
			if(coregame.GetState() == CoreGame.InGameState.START_TIME)
            {
                PrepareToKickOffCameraPosition();
            }
            
           
           
		}else
		{

			// Follows the owner or target the same way as open play, but without the extra 3 units
			// of height; both branches below replace the value computed here.
			Vector3 currentPos = new Vector3(target.position.x + targetOffsetPos.x, target.position.y + targetOffsetPos.y, target.position.z + targetOffsetPos.z);
			
			if (sphere.owner != null)
			{
				oldPos = transform.position;
				currentPos = new Vector3(sphere.owner.transform.position.x + targetOffsetPos.x, sphere.owner.transform.position.y + targetOffsetPos.y, sphere.owner.transform.position.z + targetOffsetPos.z);
				float x = Mathf.Lerp(oldPos.x, currentPos.x, 0.7f);
				float y = Mathf.Lerp(oldPos.y, currentPos.y, 0.7f);
				float z = Mathf.Lerp(oldPos.z, currentPos.z, 0.7f);
				
				transform.position = new Vector3(x, y, z);
				transform.LookAt(sphere.owner.transform);
				
			}
			
			else
			{
				oldPos = transform.position;
				currentPos = new Vector3(target.position.x + targetOffsetPos.x, target.position.y + targetOffsetPos.y, target.position.z + targetOffsetPos.z);
				float x = Mathf.Lerp(oldPos.x, currentPos.x, 0.07f);
				float y = Mathf.Lerp(oldPos.y, currentPos.y, 0.07f);
				float z = Mathf.Lerp(oldPos.z, currentPos.z, 0.07f);
				
				transform.position = new Vector3(x, y, z);
				transform.LookAt(target);
			}

		}
	}
	
	/// <summary>
	/// Leaves only the scorer visible by deactivating every player and opponent other than
	/// lastBallOwner and turning off both goalkeeper meshes. It is called on each frame of GOAL,
	/// and nothing here turns them back on.
	/// </summary>
	void hideAllPlayers()
	{
		foreach(GameObject player in coregame.players)
		{
			if(ball.lastBallOwner != player)
			{
				player.SetActive(false);
			}
		}
		foreach(GameObject opponent in coregame.opponents)
		{
			if(ball.lastBallOwner != opponent)
			{
				opponent.SetActive(false);
			}
		}
		coregame.ownGoalieMesh.enabled = false;
		coregame.opponentGoalieMesh.enabled = false;
	}
	/*********** SECOND CAMERA ***********/
	void OnOffCamera()
	{
		if(0 < ball.fVertical)
		{			
			camera1.SetActive(true);
			camera2.SetActive(false);
		}
		else if(0 > ball.fVertical)
		{
			camera2.SetActive(true);
			camera1.SetActive(false);
		}
	}
	void SmoothFollow () 
	{
		if(ball.owner !=null && ball.owner.gameObject.tag.Equals("PlayerTeam1") && shouldChangeRotationtoZero)
		{
			shouldChangeRotationtoZero = false;
			shouldChangeRotationto180 = true;
			target.transform.Rotate(0,180,0);
			Debug.Log(" called 1 "+ ball.owner.gameObject.tag) ;
		}
		if (ball.owner !=null && ball.owner.gameObject.tag.Equals ("OponentTeam")&& shouldChangeRotationto180) {
			shouldChangeRotationto180 = false;
			shouldChangeRotationtoZero = true;
			target.transform.Rotate(0,180,0);
			Debug.Log(" caleed 2   "+ ball.owner.gameObject.tag) ;	
		}
		
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		
		transform.position	= new Vector3(transform.position.x, currentHeight, transform.position.z);
		
		transform.LookAt(target, Vector3.up);
	}
	
	/// <summary>
	/// Turns the camera toward the first object tagged PlayerTeam1 without moving it, then starts
	/// WaitAndPrint with a 2.2-second delay.
	/// </summary>
	void PrepareToKickOffCameraPosition()
    {
        GameObject player = GameObject.FindGameObjectWithTag("PlayerTeam1");
        if(player != null)
        {
            transform.LookAt(player.transform,Vector3.up);
        }
        StartCoroutine("WaitAndPrint",2.2f);
    }
	
	/// <summary>
	/// Waits the given number of seconds, then only writes a log line.
	/// </summary>
	IEnumerator WaitAndPrint(float seconds) {
        yield return new WaitForSeconds(seconds);Debug.Log(" calling intial positions funciton.  ");
    }
}
