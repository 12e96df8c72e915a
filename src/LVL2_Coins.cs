/*
 * Each time the player enters, adds one to LVL2_Finish.Coins and hides the coin.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LVL2_Coins : MonoBehaviour
{
    public GameObject Coin;
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            LVL2_Finish.Coins++;
            Coin.SetActive(false);
            Debug.Log("Coins: "+ LVL2_Finish.Coins);
        }
    }
}
