/*
 * Hides a platform once the player has spent 0.6 seconds in its trigger.
 */
using UnityEngine;

public class RedPlatforn : MonoBehaviour
{
    float time = 0.6f;
    public GameObject Platform;
    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player"){
            if (time > 0)
            {
                // The countdown is not reset when the player leaves, so contact time adds up
                // across visits.
                time -= Time.deltaTime;
            }
            else
            {
                Platform.SetActive(false);
            }
        }
    }
}
