/*
 * Enemy that walks toward the object named PainKiller at 0.5 units per second and halts once
 * within 2.75 units. It sets its Animator's up value to 1 or 0 depending on whether the player is
 * above or below it. When its public hitCounter passes 4 it adds one kill and 0.1 to healt on the
 * Functions object, then destroys itself.
 */
using UnityEngine;

public class Shooter : MonoBehaviour
{
    //ang waypoints ng route niya bago mag explode si enemy
    [SerializeField]
    public Transform[] waypoints;

    public int waypointIndex;
    public float moveSpeed;
    public float distance;
    public int hitCounter;

    private Animator animcont;
    // Start is called before the first frame update
    void Start()
    {
        waypoints = new Transform[2];
        waypoints[0] = gameObject.transform;
        waypoints[1] = GameObject.Find("PainKiller").transform;
        hitCounter = 0;
        waypointIndex = 0;
        moveSpeed = 0.5f;
        distance = 0.0f;
        animcont = gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Looked up by name every frame, so the target follows whichever object currently has that
        // name.
        waypoints[1] = GameObject.Find("PainKiller").transform;

        if (waypoints[1].position.y > transform.position.y)
        {
            animcont.SetInteger("up", 1);
        }
        if (waypoints[1].position.y < transform.position.y)
        {
            animcont.SetInteger("up", 0);
        }

        distance = Vector2.Distance(transform.position, waypoints[1].position);

        if (distance > 2.75f)
        {
            Move();
        }
        // The fifth hit, taking hitCounter from 4 to 5, is the first to pass this check.
        if (hitCounter > 4)
        {
            GameObject.Find("Functions").GetComponent<Functions>().killCount += 1;
            GameObject.Find("Functions").GetComponent<Functions>().healt += 0.1f;
            Destroy(gameObject);
        }

    }


    //function for kill point,movement point
    private void Move()
    {

        // waypoints[0] is this object's own transform, so the first Move reaches it at once and
        // waypointIndex becomes 1. After that each step heads for the player, and once the index
        // passes 1 Move does nothing.
        if (waypointIndex < waypoints.Length)
        {
            transform.position = Vector3.MoveTowards(transform.position, waypoints[waypointIndex].transform.position, moveSpeed * Time.deltaTime);

            if (transform.position == waypoints[waypointIndex].transform.position)
            {
                waypointIndex++;
            }
        }
    }
}
