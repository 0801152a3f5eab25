/*
 * Sets the static Sorter.Intro_bool when the animator leaves this state.
 */
using UnityEngine;

public class Intro_stop : StateMachineBehaviour
{
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        Sorter.Intro_bool = true;
    }
}
