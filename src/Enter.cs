using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

/// <summary>
/// Title-screen button handler that plays the intro animation before loading the game scene.
/// </summary>
public class Enter : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    public void buttonfunc()
    {
        
        StartCoroutine(EnteringGame());
        
    }
    /// <summary>
    /// Realtime wait keeps the 2.8 second delay even when Time.timeScale is zero.
    /// </summary>
    IEnumerator EnteringGame()
    {
        
        GameObject.Find("killerrrr_00000").GetComponent<Animator>().SetInteger("enter", 1);
        yield return new WaitForSecondsRealtime(2.8f);
        

        // Scene index 1 must be the first level in the build settings.
        SceneManager.LoadScene(1);
    }
}
