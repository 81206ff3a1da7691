using UnityEngine;

/// <summary>
/// Hides this building once it falls more than 20 units behind FireTruck along world z.
/// </summary>
public class DeactivateBuilding : MonoBehaviour
{
    public GameObject FireTruck;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(transform.position.z < FireTruck.transform.position.z-20)
        {
            // Objects at negative y are left active, so only items at or above ground level are
            // hidden.
            if(transform.position.y >=0)
            {
                gameObject.SetActive(false);
            }
            
        }
    }
}
