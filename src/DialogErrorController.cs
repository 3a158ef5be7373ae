/*
 * Error dialog whose message is set through setMsgError and which hides by deactivating its
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

public class DialogErrorController : MonoBehaviour {

    public Text msgError;

    public void hideDialog()
    {
        transform.gameObject.SetActive(false);
    }

    public void setMsgError(string msg)
    {
        msgError.text = msg;
    }
}
