/*
 * Unlocks level 2 and returns to scene 0 once exactly four coins are counted and the player
 * reaches this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LVL1_Finish : MonoBehaviour
{
    public bool CoinsEnter;
    public static int Coins;

    void Update()
    {
        if (Coins == 4){
        // Stays true once set, even if Coins later changes.
        CoinsEnter = true;
        }
    }
    void OnTriggerStay(Collider other)
    {
         if ((CoinsEnter == true) && (other.tag == "Player"))
        {
            Save.LVL2 = true;
            SceneManager.LoadScene(0);
        }
        
    }

}
