/*
 * Sends the player back to scene 0 when they touch this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Died : MonoBehaviour
{
    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player")
        {
            SceneManager.LoadScene(0);
        }
    }
}
