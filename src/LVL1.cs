/*
 * Loads scene 1 when any collider that has a SphereCollider enters the trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LVL1 : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<SphereCollider>() != null){
        SceneManager.LoadScene(1);
        Debug.Log("LVL1 Active");
        }
    }
}
