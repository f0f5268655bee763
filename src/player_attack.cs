/*
 * Each frame fires one Animator trigger for the first pressed button in the order Attack_1, Dead,
 * Damage, Burst, Defense; trigger and button names match, so both must exist in the input and
 * Animator setup.
 */
using UnityEngine;

public class player_attack : MonoBehaviour 
{
    Animator anim;

	void Awake()
    {
        anim = GetComponent<Animator>();
    }
    
    void Update()
    {
        if (Input.GetButtonDown("Attack_1"))
        {
            anim.SetTrigger("Attack_1");
        }
        else if (Input.GetButtonDown("Dead"))
        {
            anim.SetTrigger("Dead");
        }
        else if (Input.GetButtonDown("Damage"))
        {
            anim.SetTrigger("Damage");
        }
        else if (Input.GetButtonDown("Burst"))
        {
            anim.SetTrigger("Burst");
        }
        else if (Input.GetButtonDown("Defense"))
        {
            anim.SetTrigger("Defense");
        }
    }
}
