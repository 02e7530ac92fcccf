/*
 * Keeps the camera on the object named PainKiller, checking that object's freezeonx and freezeony
 * flags every LateUpdate to hold either axis still. LateUpdate runs after the player has moved
 * this frame.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public bool FollowBool;
    
    void Start()
    {
        
        // Starts on the player's x and y at depth -20, the same depth the follow branches use.
        transform.position = new Vector3(GameObject.Find("PainKiller").transform.position.x, GameObject.Find("PainKiller").transform.position.y,-20);
    }

    
    void Update()
    {

    }
    
    void LateUpdate()
    {
        // The four tests cover each combination of the two flags, so exactly one branch runs per
        // frame. A frozen axis keeps the camera's current coordinate on that axis.
        if (!GameObject.Find("PainKiller").GetComponent<PainKiller>().freezeony && !GameObject.Find("PainKiller").GetComponent<PainKiller>().freezeonx)
        {
            transform.position = new Vector3(GameObject.Find("PainKiller").transform.position.x, GameObject.Find("PainKiller").transform.position.y, -20);
        }
        if (!GameObject.Find("PainKiller").GetComponent<PainKiller>().freezeony && GameObject.Find("PainKiller").GetComponent<PainKiller>().freezeonx)
        {
            
            transform.position = new Vector3(transform.position.x, GameObject.Find("PainKiller").transform.position.y, -20);
        }

        if (GameObject.Find("PainKiller").GetComponent<PainKiller>().freezeony && !GameObject.Find("PainKiller").GetComponent<PainKiller>().freezeonx)
        {
            
            transform.position = new Vector3(GameObject.Find("PainKiller").transform.position.x, transform.position.y, -20);
        }

        if (GameObject.Find("PainKiller").GetComponent<PainKiller>().freezeony && GameObject.Find("PainKiller").GetComponent<PainKiller>().freezeonx)
        {
            
            // With both axes frozen, the camera holds its x and y and sits at z -10 instead of
            // -20.
            transform.position = new Vector3(transform.position.x, transform.position.y, -10);
        }

    }    
}
