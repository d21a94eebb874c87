/*
 * Clears the Animator's Hit flag whenever the attached state exits.
 */
using UnityEngine;

public class HitExit : StateMachineBehaviour {

	
	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.SetBool("Hit", false);
	}
}
