/*
 * Unlocks level 3 and returns to scene 0 once eight or more coins are counted and the player
 * reaches this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LVL2_Finish : MonoBehaviour
{
    public bool CoinsEnter;
    public static int Coins;

    void Update()
    {
        if (Coins >= 8){
        // Stays true once set, even if Coins later changes.
        CoinsEnter = true;
        }
    }
    void OnTriggerStay(Collider other)
    {
         if ((CoinsEnter == true) && (other.tag == "Player"))
        {
            Save.LVL3 = true;
            SceneManager.LoadScene(0);
        }
        
    }

}
