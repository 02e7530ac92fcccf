using UnityEngine;

/// <summary>
/// Gun on a Shooter: turns its parent toward the player and fires a bullet at a random 3 to 5
/// second interval.
/// </summary>
public class ShooterGun : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject BulletPrefab;
    public GameObject SpawnPoint;

    //Timer
    private float cooltime;
    void Start()
    {
        // The first shot comes on the first fixed step after Start.
        cooltime = Time.time;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        //Sorting Order na gamit para may layer si ng gun
        if (GameObject.Find("PainKiller").transform.position.y < gameObject.transform.position.y)
        {
            // The gun is pushed to z = -2 when the player is below it and to z = 1 when above. At
            // equal y the z is unchanged.
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -2);
        }
        if (GameObject.Find("PainKiller").transform.position.y > gameObject.transform.position.y)
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 1);
        }

        //para macalculate niya ang anggulo kung san n kayaplaysin si enemy gun
        Vector3 difference = Camera.main.WorldToScreenPoint(GameObject.Find("PainKiller").transform.position) - Camera.main.WorldToScreenPoint(gameObject.transform.position);

        // The angle is worked out in screen space. The added 180 degrees suggests the gun sprite
        // points along -x at zero rotation.
        float rotation = Mathf.Atan2(difference.y, difference.x) * Mathf.Rad2Deg;
        gameObject.transform.parent.transform.rotation = Quaternion.AngleAxis(rotation + 180, Vector3.forward);

        if (cooltime < Time.time)
        {
            var Bullet = Instantiate(BulletPrefab, SpawnPoint.transform.position, Quaternion.Euler(0,0,0));

            var direction = GameObject.Find("PainKiller").transform.position - SpawnPoint.transform.position;
            // The speed grows with distance: direction is not normalised, so a player 4 units away
            // gives 20 units per second.
            Bullet.GetComponent<Rigidbody2D>().velocity = direction * 5;

            //function for recharge ng enemy gun 
            cooltime = Time.time + UnityEngine.Random.Range(3f, 5f);
        }
        
    }
}
