/*
 * Drives the player character: each physics step it reads WASD into 0/1 flags, moves the transform
 * by speed along each pressed axis and passes the walking direction to the Animator. While the
 * left mouse button is held, the Animator direction is then overwritten so the sprite faces the
 * cursor instead of the walk direction. Trigger callbacks keep two public flags telling whether
 * the player is inside colliders tagged XAxis or YAxis. The public hitCounter is raised by the
 * stand coroutine and by Rusher's blowup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PainKiller : MonoBehaviour
{
    //Animation para kasi naiilang pasarin yung d key pag nag w and d key ng sabay
    private ushort up;
    private ushort down;
    private ushort left;
    private ushort right;

    //Animator bilang animation controller
    private Animator animator;

    /// <summary>
    /// Units per second along each axis, set in Start; a diagonal press moves at this rate on both
    /// axes at once.
    /// </summary>
    float speed;
    /// <summary>
    /// Cursor position in world coordinates, refreshed only while the left mouse button is held.
    /// </summary>
    float MouseYAxis;
    float MouseXAxis;

    //Variable for na check kasi si player nasa mga collider
    public bool freezeonx;
    public bool freezeony;
    public int hitCounter;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
        transform.position = new Vector3(-6, 0f, -0.01f); //pag spawn
        speed = 4.0f; //speed
        freezeonx = false;
        freezeony = false;
        hitCounter = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void FixedUpdate()
    {

        //Convert to ushort ang stroke ng pag press ng which wasd key
        up = Convert.ToUInt16(Input.GetKey(KeyCode.W));
        down = Convert.ToUInt16(Input.GetKey(KeyCode.S));
        left = Convert.ToUInt16(Input.GetKey(KeyCode.A));
        right = Convert.ToUInt16(Input.GetKey(KeyCode.D));


        //Para ma on ang animation pag walang keys na pinipindot
        if (up == 0 && down == 0 && right == 0 && left == 0)
        {
            // Only isWalking is cleared here; velX and velY are left at their last values.
            animator.SetBool("isWalking", false);
        }

        //Animation for up and down animation
        if (up == 1 || down == 1 || right == 1 || left == 1)
        {
            // Opposite keys cancel on their axis, e.g. W+S+D gives velX 1 and velY 0 while
            // isWalking still turns on.
            animator.SetBool("isWalking", true);
            animator.SetFloat("velX", right - left);
            animator.SetFloat("velY", up - down);
        }

        // Inside FixedUpdate Time.deltaTime is the fixed timestep, so with speed 4 and a 0.02 s
        // step a held D moves 0.08 units per step.
        transform.Translate(new Vector3(speed * Time.deltaTime * (right - left), speed * Time.deltaTime * (up - down), 0)); // Player Main movement

        // Runs after the keyboard block, so while the button is held these values replace velX and
        // velY from the keys; movement itself is unchanged. Offsets are cursor minus player: dx
        // picks a column, dy a row, and a dx of exactly 0, ±2 or ±4 matches no column.
        if(Input.GetMouseButton(0))
        {
            MouseXAxis = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            MouseYAxis = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

            // Far left (dx below -4) faces left, tilted up or down when dy is beyond ±1.25. A dy
            // of exactly 0 or ±1.25 matches no case, and the previous values stay.
            if (MouseXAxis - transform.position.x < -4f)
            {
                if ((MouseYAxis - transform.position.y) > 0 && (MouseYAxis - transform.position.y) < 1.25f)
                {
                    animator.SetFloat("velX", -1);
                    animator.SetFloat("velY", 0);
                }
                if ((MouseYAxis - transform.position.y) > 1.25f)
                {
                    animator.SetFloat("velX", -1);
                    animator.SetFloat("velY", 1);
                }
                if ((MouseYAxis - transform.position.y) < 0 && (MouseYAxis - transform.position.y) > -1.25f)
                {
                    animator.SetFloat("velX", -1);
                    animator.SetFloat("velY", 0);
                }
                if ((MouseYAxis - transform.position.y) < -1.25f)
                {
                    animator.SetFloat("velX", -1);
                    animator.SetFloat("velY", -1);
                }
            }
            // Between -4 and -2 only a clear vertical offset, |dy| over 1.25, changes the facing,
            // to a left diagonal; for dx -3, dy 2 this gives velX -1, velY 1, while dy 1 keeps the
            // keyboard values.
            if ((MouseXAxis - transform.position.x) < -2 && (MouseXAxis - transform.position.x) > -4)
            {
                if ((MouseYAxis - transform.position.y) > 1.25f)
                {
                    animator.SetFloat("velX", -1);
                    animator.SetFloat("velY", 1);
                }
                if ((MouseYAxis - transform.position.y) < -1.25f)
                {
                    animator.SetFloat("velX", -1);
                    animator.SetFloat("velY", -1);
                }
            }
            // Close to the player horizontally the facing turns straight up or down only when |dy|
            // exceeds 2.5; smaller offsets leave the current values.
            if ((MouseXAxis - transform.position.x) < 0 && (MouseXAxis - transform.position.x) > -2)
            {
                if ((MouseYAxis - transform.position.y) > 2.5f)
                {
                    animator.SetFloat("velX", 0);
                    animator.SetFloat("velY", 1);
                }
                if ((MouseYAxis - transform.position.y) < -2.5f)
                {
                    animator.SetFloat("velX", 0);
                    animator.SetFloat("velY", -1);
                }
            }
            if ((MouseXAxis - transform.position.x) > 0 && (MouseXAxis - transform.position.x) < 2)
            {
                if ((MouseYAxis - transform.position.y) > 2.5f)
                {
                    animator.SetFloat("velX", 0);
                    animator.SetFloat("velY", 1);
                }
                if ((MouseYAxis - transform.position.y) < -2.5f)
                {
                    animator.SetFloat("velX", 0);
                    animator.SetFloat("velY", -1);
                }
            }
            // Mirror of the -4 to -2 column, giving right diagonals only.
            if((MouseXAxis - transform.position.x) > 2 && (MouseXAxis - transform.position.x) < 4)
            {
                if ((MouseYAxis - transform.position.y) > 1.25f)
                {
                    animator.SetFloat("velX", 1);
                    animator.SetFloat("velY", 1);
                }
                if ((MouseYAxis - transform.position.y) < -1.25f)
                {
                    animator.SetFloat("velX", 1);
                    animator.SetFloat("velY", -1);
                }
            }
            // Mirror of the far-left column, facing right.
            if ((MouseXAxis - transform.position.x) > 4f)
            {
                if ((MouseYAxis - transform.position.y) > 0 && (MouseYAxis - transform.position.y) < 1.25f)
                {
                    animator.SetFloat("velX", 1);
                    animator.SetFloat("velY", 0);
                }
                if ((MouseYAxis - transform.position.y) > 1.25f)
                {
                    animator.SetFloat("velX", 1);
                    animator.SetFloat("velY", 1);
                }
                if ((MouseYAxis - transform.position.y) < 0 && (MouseYAxis - transform.position.y) > -1.25f)
                {
                    animator.SetFloat("velX", 1);
                    animator.SetFloat("velY", 0);
                }
                if ((MouseYAxis - transform.position.y) < -1.25f)
                {
                    animator.SetFloat("velX", 1);
                    animator.SetFloat("velY", -1);
                }
            }
        }

    }

    /// <summary>
    /// Flags are keyed by tag, and any other tag changes nothing. When overlapping two colliders
    /// with the same tag, leaving either one clears the flag.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "YAxis")
        {
            freezeony = true;
        }
        if(other.gameObject.tag == "XAxis")
        {
            freezeonx = true;
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "YAxis")
        {
            freezeony = false;
        }
        if (other.gameObject.tag == "XAxis")
        {
            freezeonx = false;
        }
    }

    /// <summary>
    /// Run with StartCoroutine: counts a hit at once, then after 0.15 s of real time, unaffected by
    /// Time.timeScale, stops this object's Rigidbody2D, which must be present.
    /// </summary>
    public IEnumerator stand()
    {
        hitCounter += 1;
        yield return new WaitForSecondsRealtime(.15f);
        gameObject.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
    }

}
