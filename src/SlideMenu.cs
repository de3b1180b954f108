/*
 * Component with an Animator field that is never assigned; Start does nothing.
 */
using UnityEngine;

public class SlideMenu : MonoBehaviour
{
	Animator anim;
	
	void Start(){

	}
}
