/*
 * On player contact, reloads scene 2 and clears the level's shared coin count.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LVL2_Died : MonoBehaviour
{
    void OnTriggerStay(Collider other)
    {
         if (other.tag == "Player")
        {
            SceneManager.LoadScene(2);
            // Still runs, because LoadScene completes the load after this frame.
            LVL2_Finish.Coins = 0;
            Debug.Log("Coins: "+ LVL2_Finish.Coins);
        }
    }
}
