/*
 * On player contact, reloads scene 1 and clears the level's shared coin count.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LVL1_Died : MonoBehaviour
{
    void OnTriggerStay(Collider other)
    {
         if (other.tag == "Player")
        {
            SceneManager.LoadScene(1);
            // Still runs, because LoadScene completes the load after this frame.
            LVL1_Finish.Coins = 0;
            Debug.Log("Coins: "+ LVL1_Finish.Coins);
        }
    }
}
