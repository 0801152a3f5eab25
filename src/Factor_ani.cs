/*
 * Sets the animator's factor integer back to 0 each time the attached state is entered.
 */
using UnityEngine;

public class Factor_ani : StateMachineBehaviour
{
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetInteger("factor", 0);
    }
}
