/*
 * Moves the character with the arrow keys and drives its animator's isWalking, velX and velY
 * parameters. Movement sets the facing first. While the left mouse button is held, the cursor's
 * offset from the character then overrides velX and velY using the same bands as Killer and Look.
 */
using System;
using UnityEngine;

public class karakter : MonoBehaviour
{

    private ushort up, down, left, right;    
    public bool block;

    private Animator animator;

    private float speed,MouseYAxis,MouseXAxis;

    void Start()
    {
        animator = GetComponent<Animator>();
        // Start places the character at (-6, 0, 0) whatever its position in the scene.
        transform.position = new Vector3(-6,0,0);
        block = false;
        speed = 4;
    }
    
    void FixedUpdate()
    {                
        // Convert.ToUInt16 turns each bool into 0 or 1. Subtracting two ushorts promotes to int,
        // so right - left is -1, 0 or 1 rather than wrapping around.
        up = Convert.ToUInt16(Input.GetKey(KeyCode.UpArrow));                               
        down = Convert.ToUInt16(Input.GetKey(KeyCode.DownArrow));
        left = Convert.ToUInt16(Input.GetKey(KeyCode.LeftArrow));
        right = Convert.ToUInt16(Input.GetKey(KeyCode.RightArrow));

       
        // With no key down only isWalking is cleared; velX and velY keep their last values.
        if (up == 0 && down == 0 && right == 0 && left == 0)
        {
            animator.SetBool("isWalking", false);                         
        }
        if (up == 1 || down == 1 || right == 1 || left == 1)
        {
            // Opposite keys cancel: up and down together give velY 0 while isWalking stays true.
            animator.SetBool("isWalking", true);                       
            animator.SetFloat("velX", right - left);
            animator.SetFloat("velY", up - down);                           
        }
        
        // Moves 4 units per second on each axis without normalising, so a diagonal moves about
        // 5.66 units per second. Translate moves in the object's local space.
        transform.Translate(new Vector3(speed * Time.deltaTime * (right - left), speed * Time.deltaTime * (up - down), 0));

        if (Input.GetMouseButton(0))
        {
            // The cursor is read after movement, so the aim facing replaces the walking facing for
            // this step.
            MouseXAxis = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            MouseYAxis = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

            // Far left: velX -1, with velY 1 above 1.25, -1 below -1.25, and 0 otherwise. A cursor
            // at exactly 0, ±1.25 or on an x boundary leaves the walking values in place.
            if (MouseXAxis - transform.position.x < -4)
            {
                if (MouseYAxis - transform.position.y > 0 && MouseYAxis - transform.position.y < 1.25f)
                {                    
                    animator.SetFloat("velX", -1);
                    animator.SetFloat("velY", 0);
                }
                if (MouseYAxis - transform.position.y > 1.25f)
                {
                    
                    animator.SetFloat("velX", -1);
                    animator.SetFloat("velY", 1);
                }
                if (MouseYAxis - transform.position.y < 0 && MouseYAxis - transform.position.y > -1.25f)
                {
                    
                    animator.SetFloat("velX", -1);
                    animator.SetFloat("velY", 0);
                }
                if (MouseYAxis - transform.position.y < -1.25f)
                {
                    
                    animator.SetFloat("velX", -1);
                    animator.SetFloat("velY", -1);
                }
            }
            // The middle bands write only for a cursor far above or below. For example, offset
            // (-3, 0.5) keeps whatever movement set.
            if (MouseXAxis - transform.position.x < -2 && MouseXAxis - transform.position.x > -4)
            {
                if (MouseYAxis - transform.position.y > 1.25f)
                {
                   
                    animator.SetFloat("velX", -1);
                    animator.SetFloat("velY", 1);
                }
                if (MouseYAxis - transform.position.y < -1.25f)
                {
                   
                    animator.SetFloat("velX", -1);
                    animator.SetFloat("velY", -1);
                }
            }
            // Near the character's x the threshold is 2.5 and velX becomes 0. Offset (1, 3) gives
            // (0, 1), while offset (1, 2) changes nothing.
            if (MouseXAxis - transform.position.x < 0 && MouseXAxis - transform.position.x > -2)
            {
                if (MouseYAxis - transform.position.y > 2.5f)
                {
                   
                    animator.SetFloat("velX", 0);
                    animator.SetFloat("velY", 1);
                }
                if (MouseYAxis - transform.position.y < -2.5f)
                {
                    
                    animator.SetFloat("velX", 0);
                    animator.SetFloat("velY", -1);

                }
            }
            if (MouseXAxis - transform.position.x > 0 && MouseXAxis - transform.position.x < 2)
            {
                if (MouseYAxis - transform.position.y > 2.5f)
                {
                   
                    animator.SetFloat("velX", 0);
                    animator.SetFloat("velY", 1);
                }
                if (MouseYAxis - transform.position.y < -2.5f)
                {
                    
                    animator.SetFloat("velX", 0);
                    animator.SetFloat("velY", -1);
                }
            }
            // Offset (3, -2) gives (1, -1).
            if (MouseXAxis - transform.position.x > 2 && MouseXAxis - transform.position.x < 4)
            {
                if (MouseYAxis - transform.position.y > 1.25f)
                {
                   
                    animator.SetFloat("velX", 1);
                    animator.SetFloat("velY", 1);
                }
                if (MouseYAxis - transform.position.y < -1.25f)
                {
                   
                    animator.SetFloat("velX", 1);
                    animator.SetFloat("velY", -1);
                }
            }
            // The far-right band mirrors the far-left band with velX 1.
            if (MouseXAxis - transform.position.x > 4)
            {
                if (MouseYAxis - transform.position.y > 0 && MouseYAxis - transform.position.y < 1.25f)
                {
                    
                    animator.SetFloat("velX", 1);
                    animator.SetFloat("velY", 0);
                }
                if (MouseYAxis - transform.position.y > 1.25f)
                {
                    
                    animator.SetFloat("velX", 1);
                    animator.SetFloat("velY", 1);
                }
                if (MouseYAxis - transform.position.y < 0f && MouseYAxis - transform.position.y > -1.25f)
                {
                    
                    animator.SetFloat("velX", 1);
                    animator.SetFloat("velY", 0);
                }
                if (MouseYAxis - transform.position.y < -1.25f)
                {

                    animator.SetFloat("velX", 1);
                    animator.SetFloat("velY", -1);
                }
            }
        }
    }
}
