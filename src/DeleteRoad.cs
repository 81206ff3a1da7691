using UnityEngine;

/// <summary>
/// Removes road pieces and other objects that fall more than 165 units behind FireTruck along world
/// z.
/// </summary>
public class DeleteRoad : MonoBehaviour
{
    public GameObject FireTruck;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(transform.position.z < FireTruck.transform.position.z-165)
        {
            // Pieces below y = 0 are skipped and stay in the scene.
            if(transform.position.y>=0)
            {
                // An object named exactly "Road" is only deactivated, which keeps it available;
                // anything else, including instantiated copies whose names gain a "(Clone)"
                // suffix, is destroyed.
                if(gameObject.name == "Road")
                {
                    gameObject.SetActive(false);
                }
                else
                {
                    Destroy(gameObject);
                }
            }
            
        }
    }
}
