/*
 * Shows or hides a named child of the scene object called Canvas by toggling its active state.
 */
using UnityEngine;
public class MsgBox {

    public static void Show(string name)
    {
        GameObject.Find("Canvas").transform.FindChild(name).gameObject.SetActive(true);
    }

    public static void Hide(string name)
    {
        GameObject.Find("Canvas").transform.FindChild(name).gameObject.SetActive(false);
    }
}
