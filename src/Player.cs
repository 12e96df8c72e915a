/*
 * Moves the player's Rigidbody with WASD forces each physics step, and quits the application on
 * Escape.
 */
using UnityEngine;

public class Player : MonoBehaviour
{

    private Rigidbody m_Rigidbody;
    public float m_Thrust = 3f;
    void Start()
    {
       m_Rigidbody = GetComponent<Rigidbody>();  
       // timeScale persists across scene loads, so this undoes the 0.5 slow-down that FrozeCoin
       // sets.
       Time.timeScale = 1f; 
    }
    void FixedUpdate()
    {
        if (Input.GetKey(KeyCode.W)){
            // W pushes along negative X and S along positive X; D and A push along positive and
            // negative Z.
            m_Rigidbody.AddForce(Vector3.left * m_Thrust);
            }

        if (Input.GetKey(KeyCode.S)){
            m_Rigidbody.AddForce(Vector3.right * m_Thrust);
            }

        if (Input.GetKey(KeyCode.D)){
            m_Rigidbody.AddForce(Vector3.forward * m_Thrust);
            }

        if (Input.GetKey(KeyCode.A)){
            m_Rigidbody.AddForce(Vector3.back * m_Thrust);
            }

        if (Input.GetKey("escape")){
            Application.Quit();
        }            
    }
}
