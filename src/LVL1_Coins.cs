/*
 * On player contact, adds to the shared LVL1_Finish.Coins count and hides the coin.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LVL1_Coins : MonoBehaviour
{
    public GameObject Coin;
    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player")
        {
            LVL1_Finish.Coins++;
            Coin.SetActive(false);
        }
    }
}
