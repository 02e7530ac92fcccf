/*
 * On a collision with anything not tagged shooter, starts PainKiller's stand coroutine if the
 * object hit is PainKiller, then destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class enemybullet : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
          
    void OnCollisionEnter2D(Collision2D collision)
    {
        // Passes for every tag except shooter, rusher included.
        if (collision.gameObject.tag != "shooter" || collision.gameObject.tag == "rusher")
        {
            
            if (collision.gameObject.name == "PainKiller")
            {
               collision.gameObject.GetComponent<PainKiller>().StartCoroutine(collision.gameObject.GetComponent<PainKiller>().stand());
                
            }

            Destroy(gameObject);
        }

    }
}
