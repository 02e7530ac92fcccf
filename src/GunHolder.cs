/*
 * Sets the holder's z each physics step to -0.03 normally, or to -0.01 while behind is set,
 * leaving x and y unchanged.
 */
using UnityEngine;

public class GunHolder : MonoBehaviour
{
    public bool behind;
    
    void Start()
    {
        behind = false;
    }

    void FixedUpdate()
    {
        if(behind == false)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, -0.03f);
        }
        if (behind)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, -0.01f);
        }
    }
}
