using UnityEngine;

public class JoystickController : MonoBehaviour {

	// The local player being steered; null when there is none.
	public Player_Controller PC;
	// Each side's controls (stick, jump, and the hider's lock button).
	public GameObject TaggerButton,HiderButton;
	// The bomb buttons, shown while the tagger holds a bomb.
	public GameObject BoomButton1,BoomButton2;
	// Walking speed in units a second at move_speed 1.
	public float walk=4f;

	/// <summary>
	/// 0 no controls, 1 a tagger's, 2 a hider's. The bomb buttons stay hidden until a bomb is given.
	/// </summary>
	public void setController (int t) {
		TaggerButton.SetActive(t==1);
		HiderButton.SetActive(t==2);
		BoomButton1.SetActive(false);
		BoomButton2.SetActive(false);
	}

	/// <summary>
	/// A hider holds still, or lets go: a locked player does not move and its body is kinematic.
	/// </summary>
	public void Lock () {
		if(PC==null)return;
		PC.Lock=!PC.Lock;
		if(PC.Lock){
			PC.rb.velocity=Vector3.zero;
			PC.ani.SetFloat("Speed", 0);
		}
		PC.rb.isKinematic=PC.Lock;
	}

	// The jump button.
	public void Jump () {
		if(PC==null || PC.Lock || PC.Alive==false)return;
		if(PC.timejump<=0){
			PC.timejump=1f;
		}
	}

	// The bomb button; HitBoom checks that this is a tagger holding a bomb.
	public void Boom () {
		if(PC==null)return;
		PC.HitBoom();
	}

	void FixedUpdate () {
		if(PC==null || PC.Lock)return;
		float h=0;
		float v=0;
		// A player who is out stops where it is.
		if(PC.Alive){
			h=Input.GetAxis("Horizontal");
			v=Input.GetAxis("Vertical");
		}
		// The stick turns the player left and right (rote_speed degrees a step) and walks it
		// forward and back; the camera stands behind it at its ViewPoint.
		if(h!=0){
			PC.transform.Rotate(new Vector3(0, h * PC.rote_speed, 0));
		}
		float speed=v * (PC.move_speed + PC.addSpeed - PC.lowSpeed) * walk;
		Vector3 move=PC.transform.forward * speed;
		PC.rb.velocity=new Vector3(move.x, PC.rb.velocity.y, move.z);
		PC.ani.SetFloat("Speed", Mathf.Abs(speed));
	}
}
