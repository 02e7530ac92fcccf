/*
 * Turns this object's sprite toward the cursor while the left mouse button is held. It uses the
 * same six x bands and 1.25 or 2.5 y thresholds as Killer but never touches an animator. The
 * offset is the cursor's world position minus this object's position, so the bands move with the
 * object.
 */
using UnityEngine;

public class Look : MonoBehaviour
{
    /// <summary>
    /// Facings match Killer: one left, two up-left, three up, four up-right, five right, six
    /// down-right, seven down, eight down-left.
    /// </summary>
    public Sprite one, two, three, four, five, six, seven, eight;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Nothing changes while the button is up, so the last chosen sprite stays.
        if (Input.GetMouseButton(0))
        {
            // In the far-left band, a cursor within 1.25 above or below picks one, a higher cursor
            // picks two and a lower one picks eight. For example, offset (-5, 2) gives two.
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x < -4)
            {
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y > 0 && Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y < 1.25f)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = one;
                }
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y > 1.25f)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = two;
                }
                // An offset of exactly 0 or exactly ±1.25 matches none of these tests and keeps
                // the old sprite.
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y < 0f && Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y > -1.25f)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = one;
                }
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y < -1.25f)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = eight;
                }
            }
            // Between -4 and -2, only a cursor beyond ±1.25 in y changes anything. A cursor level
            // with the object picks no sprite here.
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x < -2 && Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x > -4)
            {
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y > 1.25f)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = two;
                }
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y < -1.25f)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = eight;
                }
            }
            // Within 2 units on either side the threshold is 2.5, so only a clearly high or low
            // cursor gives three or seven. Offset (0.5, 1) changes nothing, and an x offset of
            // exactly 0 matches no band.
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x < 0 && Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x > -2)
            {
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y > 2.5f)
                {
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
                    gameObject.GetComponent<SpriteRenderer>().sprite = three;
                }
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y < -2.5f)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = seven;
                }
            }
            // Offset (3, -2) gives six, while offset (3, 1) matches nothing.
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x > 2 && Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x < 4)
            {
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y > 1.25f)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = four;
                }
                if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y - transform.position.y < -1.25f)
                {
                    gameObject.GetComponent<SpriteRenderer>().sprite = six;
                }
            }
            // Beyond 4 to the right, a cursor within 1.25 of the object's y gives five, a higher
            // one gives four and a lower one gives six.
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
