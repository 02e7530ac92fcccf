using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Chaser enemy: walks straight at the object named PainKiller at 5 units per second and blows up
/// once it is within 2.75 units.
/// </summary>
public class Rusher : MonoBehaviour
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
        // Start replaces whatever was assigned in the inspector; waypoint 0 is this object itself,
        // so the first Move reaches it at once and moves the index to the player.
        waypoints = new Transform[2];
        waypoints[0] = gameObject.transform;
        waypoints[1] = GameObject.Find("PainKiller").transform;
        hitCounter = 0;
        waypointIndex = 0;
        moveSpeed = 5.0f;
        distance = 0.0f;
        animcont = gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Looked up by name every frame; if no object named PainKiller exists, the Find returns
        // null and the access throws.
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

        if(distance > 2.75f)
        {
            Move();
        }
        // At exactly 2.75 neither branch runs. Below it blowup starts once: its smoke marks it
        // started until Destroy takes effect.
        if(distance < 2.75f && animcont.GetInteger("smoke") == 0)
        {
            StartCoroutine(blowup());
        }
        if(hitCounter > 0)
        {
            Destroy(gameObject);
        }

    }

    //function for kill point,movement point
    private void Move()
    {

        if (waypointIndex < waypoints.Length)
        {
            transform.position = Vector3.MoveTowards(transform.position, waypoints[waypointIndex].transform.position, moveSpeed * Time.deltaTime);

            if (transform.position == waypoints[waypointIndex].transform.position)
            {
                waypointIndex++;
            }
        }
    }

    /// <summary>
    /// Counts one hit on the player and shows smoke, then removes this enemy after 0.15 s of real
    /// time.
    /// </summary>
    private IEnumerator blowup()
    {
        GameObject.Find("PainKiller").GetComponent<PainKiller>().hitCounter++;
        animcont.SetInteger("smoke", 1);
        yield return new WaitForSecondsRealtime(.15f);
        Destroy(gameObject);
    }

}
