/*
 * Keeps buildings coming from a pool of objects tagged thisTag. Start gathers the active ones and
 * hides indices RandomNumber through 17. Update, while generationPoint is within 150 units, moves
 * one hidden building there and steps the point GenPointMovement along its local x.
 */
using UnityEngine;

public class NewBuildingSpawn : MonoBehaviour
{

    public Transform generationPoint;
    public float GenPointMovement;
    float distance;
    public int RandomNumber;
    public GameObject[] Buildings;
    public string thisTag;
    // Start is called before the first frame update
    void Start()
    {
        Buildings = GameObject.FindGameObjectsWithTag(thisTag);

        // Assumes at least 18 tagged objects were active when found.
        for (int i = RandomNumber; i < 18; i++)
        {
            Buildings[i].SetActive(false);
        }


    }

    // Update is called once per frame
    void Update()
    {

        distance = Vector3.Distance(this.transform.position, generationPoint.position);

        if (distance < 150)
        {



            // The upper bound is exclusive, so the scan starts at 0 to 16 and runs to 17. For
            // example, start 15 with 15 and 16 active places index 17. If none is hidden, the
            // point stays put and the next frame retries.
            RandomNumber = Random.Range(0, 17);

            for (int i = RandomNumber; i < 18; i++)
            {

                if (!Buildings[i].activeInHierarchy)
                {
                    Buildings[i].SetActive(true);
                    Buildings[i].transform.position = generationPoint.transform.position;
                    Buildings[i].transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(GenPointMovement, 0, 0);
                    break;
                }
            }
        }
    }
}
