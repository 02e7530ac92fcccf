/*
 * Tracks the level's kill goal and the player's draining health, carrying health between scenes
 * through PlayerPrefs. Other scripts raise killCount and healt. Update checks for a win, drains
 * health once per second and sends it to the level bar.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Rallelix.LevelBar;

public class Functions : MonoBehaviour
{
    
    private int level;
    public int killCount;
    public int targetCount;
    public float healt;
    public float healtTimer;
    public GameObject gameoverpanel;

     
    void Start()
    {
        level = PlayerPrefs.GetInt("level", 1);
        healt = PlayerPrefs.GetFloat("healt", 1);
        // Only levels 1 and 2 set a goal of four kills. Any other level keeps the inspector
        // values.
        if (level == 1 || level == 2)
        {
            killCount = 0;
            targetCount = 4;
        }
        gameoverpanel.SetActive(false);
        LevelBar.instance.CreateSlider(1, 0f);
    }

    void Update()
    {
        if (killCount == targetCount)
        {
            Debug.Log("Win");
            // Reaching the goal swaps the stored level between 1 and 2, saves health and loads the
            // scene whose build index equals the new level.
            if(PlayerPrefs.GetInt("level", 1) == 1)
            {
                Debug.Log("a");
                PlayerPrefs.SetInt("level",2);
            }
            else if(PlayerPrefs.GetInt("level",1) == 2)
            {
                Debug.Log("b");
                PlayerPrefs.SetInt("level", 1);
            }          
            PlayerPrefs.SetFloat("healt", healt);
            SceneManager.LoadScene(PlayerPrefs.GetInt("level",1));
        }
       
        // Drains 0.02 per second, so a full health of 1 runs out in about 50 seconds without
        // healing.
        if (healtTimer < Time.time )
        {
            healt -= 0.02f;
            healtTimer = Time.time + 1;
        }
        if(healt < 0)
        {
            PlayerPrefs.SetFloat("healt", 1);
            gameoverpanel.SetActive(true);
        }
        LevelBar.instance.StageValueChange(0, healt);
        
    }
    public void Restart()
    {
        SceneManager.LoadScene(PlayerPrefs.GetInt("level", 1));
    }
}
