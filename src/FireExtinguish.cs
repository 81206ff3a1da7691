using UnityEngine;

/// <summary>
/// Water particles send their power to any object tagged "Fire" they collide with.
/// </summary>
public class FireExtinguish : MonoBehaviour {

    public float power;

	// Use this for initialization
	void Start () {
        // Each particle hit removes 50 HP, which is more than the largest spawn HP of 45.
        power = 50;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnParticleCollision(GameObject other)
    {
        if (other.gameObject.tag== "Fire")
        {
            other.gameObject.SendMessage("Extinguish", power);
        }
    }
}
