/*
 * When a collider tagged Player or Finish enters this trigger, the parent EnemyController's
 * maxShooting is set to true.
 */
using UnityEngine;

public class Booster : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" || other.tag == "Finish")
        {
            GetComponentInParent<EnemyController>().maxShooting = true;   
        }


    }
}
