/*
 * Loads scene 3 when any collider that has a SphereCollider enters the trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LVL3 : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<SphereCollider>() != null){
        SceneManager.LoadScene(3);
        Debug.Log("LVL3 Active");
        }
    }
}
