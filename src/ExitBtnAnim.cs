/*
 * Checks every frame whether the scene at build index 0 is loaded.
 */
using UnityEngine;

public class ExitBtnAnim : MonoBehaviour {

    private Animator anim;

    void Update()
    {
        if (Application.loadedLevel == 0)
        {
        }
    }

}
