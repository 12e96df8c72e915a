/*
 * Static flags, kept across scene loads, decide which level objects are shown; level 1 unlocks
 * after five seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Save : MonoBehaviour
{
    public static bool LVL1;
    public static bool LVL2;
    public static bool LVL3;
    public GameObject lvl1;
    public GameObject lvl2;
    public GameObject lvl3;
    /// <summary>
    /// An instance field, so the five-second wait restarts whenever this scene loads, though LVL1
    /// stays true once set.
    /// </summary>
    private float StartTime = 5f;
    void Update()
    {
        if (StartTime > 0){
            StartTime -= Time.deltaTime;
        }else{
        LVL1 = true;
        }
        // Every frame, each level object is shown or hidden to match its flag.
        if (LVL1 == true){
        lvl1.SetActive(true);
        }else{
            lvl1.SetActive(false);
        }
        if (LVL2 == true){
            lvl2.SetActive(true);
        }else{
            lvl2.SetActive(false);
        }
        if (LVL3 == true){
            lvl3.SetActive(true);
        }else{
            lvl3.SetActive(false);
        }
    }
}
