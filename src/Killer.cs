/*
 * While the left mouse button is held, swaps this object's sprite, and for some directions its
 * animator controller, to face the cursor. The cursor's offset from the object is sorted into six
 * x bands (below -4, -4 to -2, -2 to 0, 0 to 2, 2 to 4, above 4) and y thresholds of 1.25 or 2.5.
 * Look applies the same bands to the sprite alone.
 */
using UnityEngine;

public class Killer : MonoBehaviour
{
    /// <summary>
    /// Eight facings, by the tests below: one left, two up-left, three up, four up-right, five
    /// right, six down-right, seven down, eight down-left.
    /// </summary>
    public Sprite one, two, three, four, five, six, seven, eight;
    public RuntimeAnimatorController ControllerOne, ControllerTwo, ControllerThree, ControllerFour, ControllerFive, ControllerSix, ControllerSeven, ControllerEight;

    
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Every test runs even after one has matched, but the x bands do not overlap and neither
        // do the y tests within a band. At most one sprite and controller pair is set per frame.
        if (Input.GetMouseButton(0))
        {
            // An offset exactly on a boundary, such as x -4, y 0 or y 1.25, matches no test, so
            // the previous sprite and controller stay.
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x < -4)
            {
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y > 0 && Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y < 1.25f)
                {
                    // A cursor just above or just below the object's y on the far left sets
                    // ControllerOne.
                    gameObject.GetComponent<Animator>().runtimeAnimatorController = ControllerOne;
                    gameObject.GetComponent<SpriteRenderer>().sprite = one;
                }
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y > 1.25f)
                {
                    gameObject.GetComponent<Animator>().runtimeAnimatorController = ControllerTwo;
                    gameObject.GetComponent<SpriteRenderer>().sprite = two;
                }
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y < 0 && Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y > -1.25f)
                {
                    gameObject.GetComponent<Animator>().runtimeAnimatorController = ControllerOne;
                    gameObject.GetComponent<SpriteRenderer>().sprite = one;
                }
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y < -1.25f)
                {
                    // The downward facings six, seven and eight change only the sprite, so the
                    // animator keeps whichever controller was set last.
                    gameObject.GetComponent<SpriteRenderer>().sprite = eight;
                }
            }
            // The middle bands react only when the cursor is well above or below the object. For
            // example, offset (-3, 0.5) matches nothing here and changes nothing.
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x < -2 && Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x > -4)
            {
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y > 1.25f)
                {
                    gameObject.GetComponent<Animator>().runtimeAnimatorController = ControllerTwo;
                    gameObject.GetComponent<SpriteRenderer>().sprite = two;
                }
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y < -1.25f)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = eight;
                }
            }
            // Near the object's own x the y threshold doubles to 2.5. Offset (1, 2) changes
            // nothing, while offset (1, 3) gives sprite three and ControllerThree.
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x < 0 && Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x > -2)
            {
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y > 2.5f)
                {
                    gameObject.GetComponent<Animator>().runtimeAnimatorController = ControllerThree;
                    gameObject.GetComponent<SpriteRenderer>().sprite = three;
                }
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y < -2.5f)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = seven;

                }
            }
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x > 0 && Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x < 2)
            {
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y > 2.5f)
                {
                    gameObject.GetComponent<Animator>().runtimeAnimatorController = ControllerThree;
                    gameObject.GetComponent<SpriteRenderer>().sprite = three;
                }
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y < -2.5f)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = seven;
                }
            }
            // Offset (3, 2) gives sprite four with ControllerFour, while offset (3, -2) gives only
            // sprite six.
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x > 2 && Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x < 4)
            {
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y > 1.25f)
                {
                    gameObject.GetComponent<Animator>().runtimeAnimatorController = ControllerFour;
                    gameObject.GetComponent<SpriteRenderer>().sprite = four;
                }
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y < -1.25f)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = six;
                }
            }
            // In the far-right band, ControllerFive is set only when the cursor is slightly below.
            // Slightly above sets sprite five but keeps the current controller, and a high cursor
            // gives sprite four without ControllerFour.
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x > 4)
            {
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y > 0 && Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y < 1.25f)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = five;
                }
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y > 1.25f)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = four;
                }
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y < 0.0f && Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y > -1.25f)
                {
                    gameObject.GetComponent<Animator>().runtimeAnimatorController = ControllerFive;
                    gameObject.GetComponent<SpriteRenderer>().sprite = five;
                }
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y < -1.25f)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = six;
                }
            }
        }
    }
}
