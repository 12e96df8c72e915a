/*
 * Loads scene 2 when any collider that has a SphereCollider enters the trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LVL2 : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<SphereCollider>() != null){
        SceneManager.LoadScene(2);
        Debug.Log("LVL2 Active");
        }
    }
}
