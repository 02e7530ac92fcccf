/*
 * Spawns a Rusher at one of its first five children every second until PainKiller enters its
 * trigger. Staying inside for five one-second ticks adds a kill and 0.1 health to Functions, then
 * destroys this object.
 */
using UnityEngine;

public class Infection : MonoBehaviour
{
    public GameObject Rusher;
    
    private float SpawnTime;
    private float distance;
    private float HoldTime;
    private float Count;
    private int SpawnIndex;
    
    private bool CanSpawn;
    private bool Heal;
    
    void Start()
    {
        SpawnTime = Time.time;
        CanSpawn = true;
        HoldTime = Time.time;
        Count = 0;
        Heal = false;
    }

    
    void Update()
    {
        // Needs an object named PainKiller in the scene every frame.
        distance = Vector2.Distance(transform.position, GameObject.Find("PainKiller").GetComponent<PainKiller>().transform.position);
        if (SpawnTime < Time.time && CanSpawn)
        {
            // The integer Range excludes its upper bound, giving indices 0 to 4, so this object
            // needs at least five children.
            SpawnIndex = Random.Range(0, 5);
            Instantiate(Rusher, transform.GetChild(SpawnIndex).transform.position, Quaternion.Euler(0, 0, 0));
            
            SpawnTime = Time.time + 1;
        }

        if (Heal == true && HoldTime < Time.time)
        {
            HoldTime = Time.time + 1;
            Count++;
        }
        // Count passes 4 after the fifth tick. Leaving the trigger resets it to 0, so the five
        // ticks must be uninterrupted.
        if(Count > 4)
        {
            GameObject.Find("Functions").GetComponent<Functions>().killCount++;
            GameObject.Find("Functions").GetComponent<Functions>().healt += 0.1f;
            Destroy(gameObject);
        }
                
    }
    
    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.name == "PainKiller")
        {
            
            CanSpawn = false;
            Heal = true;
        }
    }
    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.name == "PainKiller")
        {
            
            CanSpawn = true;
            Heal = false;
            Count = 0;
        }
    }

     

}
