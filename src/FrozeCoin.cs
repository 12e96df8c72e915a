/*
 * Randomly shows a coin when the scene starts; touching it halves game speed and hides the coin.
 */
using UnityEngine;

public class FrozeCoin : MonoBehaviour
{
    public GameObject Coin;
    public float time = 5f;

    void Start()
    {
        // Integer Range excludes its maximum, so rndm is 1, 2 or 3, giving a one-in-three chance.
        int rndm = Random.Range(1,4);
        Debug.Log(rndm);
        if (rndm == 3)
        {
            Coin.SetActive(true);
        }
        else
        {
            Coin.SetActive(false);
        }
        }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player"){     
                Time.timeScale = 0.5f;
                Coin.SetActive(false);
        }
    }
}
