/*
 * On hitting anything other than the object named PainKiller, adds one to the hitCounter of a
 * shooter- or rusher-tagged target and destroys itself. Touching PainKiller leaves it alive.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class bullet : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }    

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name != "PainKiller")
        {
            if(collision.gameObject.tag=="shooter")
            {
                collision.gameObject.GetComponent<Shooter>().hitCounter++;
            }
            if (collision.gameObject.tag == "rusher")
            {
                collision.gameObject.GetComponent<Rusher>().hitCounter++;
            }

            Destroy(gameObject);

        }
        
    }
}
