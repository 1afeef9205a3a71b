/*
 * Tracks a line's remaining hits. Each collision with a collider named ball lowers Health and
 * recolours the line from green through yellow and a yellow-red midpoint to red, and the line is
 * destroyed at zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class LineColl : MonoBehaviour
{
    public int Health = 4;

    void Start()
    {
    }

    void Update()
    {

    }

    public void ManageHealth()
    {
        // Values outside 0 to 4 match no case and leave both colour and object unchanged.
        switch (Health)
        {
            case 4: gameObject.GetComponent<LineRenderer>().SetColors(Color.green, Color.green);
                break;

            case 3: gameObject.GetComponent<LineRenderer>().SetColors(Color.yellow, Color.yellow);
                break;

            case 2: gameObject.GetComponent<LineRenderer>().SetColors(Color.Lerp(Color.yellow, Color.red, 0.5f), Color.Lerp(Color.yellow, Color.red, 0.5f));
                break;

            case 1: gameObject.GetComponent<LineRenderer>().SetColors(Color.red, Color.red);
                break;

            case 0: Destroy(gameObject);
                break;
        }
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.collider.name == "ball")
        {
            Health--;
            ManageHealth();
        }
    }
};
