/*
 * Shows and hides a dialog by activating its object and firing slide triggers on a child Animator.
 */
using UnityEngine;
using System.Collections;

public class DialogController : MonoBehaviour {

	public void HideDialog() {
        Animator anim = GetComponentInChildren<Animator>();

        anim.SetTrigger("SlideOut");

        StartCoroutine(hide());

    }

    IEnumerator hide()
    {
        // The 0.2 s wait lets the slide-out animation play before the object is deactivated.
        yield return new WaitForSeconds(0.2f);

        transform.gameObject.SetActive(false);
    }

    public void showDialog()
    {
        transform.gameObject.SetActive(true);

        Animator anim = GetComponentInChildren<Animator>();

        anim.SetTrigger("SlideIn");

    }
}
