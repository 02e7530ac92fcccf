/*
 * Aims and fires the gun while the left mouse button is held. It rotates the parent toward the
 * cursor and spawns a bullet at most every 0.2 seconds. Cursor height or the W and S keys move the
 * gun forward or back in depth.
 */
using System.Collections;
using UnityEngine;

public class Gun : MonoBehaviour
{
    public GameObject BulletPrefab;
    public GameObject SpawnPoint;

    private float cooltime;
    private Animator animcont;
    
    void Start()
    {
        cooltime = Time.time;
        animcont = gameObject.GetComponent<Animator>();
        animcont.SetFloat("Idle", 1);
     
    }
    
    void FixedUpdate()
    {
        if (Input.GetMouseButton(0))
        {
            // Depth is chosen from the cursor's world y compared with 0, not with the gun. At
            // exactly 0 neither branch runs.
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y < 0)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, -2f);
            }
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > 0)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, 1);
            }


            // The angle is measured in screen space from the gun to the cursor: a cursor straight
            // to the right gives 0 degrees, and one straight above gives 90.
            Vector3 difference = Input.mousePosition - Camera.main.WorldToScreenPoint(transform.position);
            float rotationZ = Mathf.Atan2(difference.y, difference.x) * Mathf.Rad2Deg;
            transform.parent.transform.rotation = Quaternion.AngleAxis(rotationZ, Vector3.forward);

            
            if (cooltime < Time.time)                       
            {
                StartCoroutine(ShootRoutine());
                
                GameObject Bullet = Instantiate(BulletPrefab, SpawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
                // Speed grows with cursor distance: a cursor 2 units from the spawn point gives
                // speed 10. The z part is dropped when assigned to the 2D velocity.
                Vector3 direction = Camera.main.ScreenToWorldPoint(Input.mousePosition) - SpawnPoint.transform.position;
                Bullet.GetComponent<Rigidbody2D>().velocity = direction * 5;
                cooltime = Time.time + 0.2f;
            }
        }
        // These keys are checked after the mouse, so they override the cursor-based depth within
        // the same step.
        if (Input.GetKey(KeyCode.W))
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, 1);
        }
        if(Input.GetKey(KeyCode.S))
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, -2f);
        }
        

    }

    /// <summary>
    /// Holds Shoot at 1 for half a real-time second, then sets it to -1. Each shot starts its own
    /// copy.
    /// </summary>
    IEnumerator ShootRoutine()
    {
        animcont.SetFloat("Shoot", 1);
        yield return new WaitForSecondsRealtime(0.5f);
        animcont.SetFloat("Shoot", -1);
    }
}
