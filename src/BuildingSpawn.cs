/*
 * Keeps a row of buildings filled in ahead of this object. Each frame it measures the
 * straight-line distance to a movable spawn marker. While that distance is under 150 units, it
 * rolls an integer from 1 to 40, creates the prefab tied to that value at the marker's position
 * and rotation, then slides the marker 8.8 units along its own forward axis. The marker's position
 * is the only state carried between frames: because it advances after every spawn, the gap grows
 * until the check fails, and spawning resumes only when this object closes in again. At most one
 * building appears per frame.
 */
using UnityEngine;

public class BuildingSpawn : MonoBehaviour
{
    /// <summary>
    /// Spawn marker. It must be assigned, because Update reads its position every frame. Each new
    /// building copies its rotation, and its local z axis sets the direction the row grows in.
    /// </summary>
    public Transform generationPoint;
    /// <summary>
    /// Recomputed at the top of every Update, so no value carries over from one frame to the next.
    /// </summary>
    float distance;


    /// <summary>
    /// The current frame's roll, from 1 to 40 inclusive. Each value matches exactly one prefab
    /// branch in Update.
    /// </summary>
    int RandomNumber;

    /// <summary>
    /// Rolls 1 to 6 pick from this group, so each prefab has a 1 in 40 chance per spawn. Every
    /// prefab that Update references must be assigned. Instantiate throws when given null, which
    /// aborts that frame before the marker moves, and the next frame rolls again.
    /// </summary>
    public GameObject Building1;
    public GameObject Building1Red;
    public GameObject Building1LightYellow;
    public GameObject Building1Blue;
    public GameObject Building1Dark;
    public GameObject Building1Green;

    /// <summary>
    /// Rolls 7 to 13 pick from this group.
    /// </summary>
    public GameObject Building2;
    public GameObject Building2Green;
    public GameObject Building2Red;
    public GameObject Building2LightYellow;
    public GameObject Building2Blue;
    public GameObject Building2Purple;
    public GameObject Building2Gray;

    /// <summary>
    /// Rolls 14 to 22 pick from this group.
    /// </summary>
    public GameObject Building3;
    public GameObject Building3Green;
    public GameObject Building3Purple;
    public GameObject Building3Orange;
    public GameObject Building3Black;
    public GameObject Building3Red;
    public GameObject Building3Yellow;
    public GameObject Building3Gray;
    public GameObject Building3DarkGray;

    /// <summary>
    /// Rolls 23 to 28 pick from this group.
    /// </summary>
    public GameObject Apartment1;
    public GameObject Apartment1Orange;
    public GameObject Apartment1Gray;
    public GameObject Apartment1DarkGray;
    public GameObject Apartment1Red;
    public GameObject Apartment1White;

    /// <summary>
    /// Rolls 29 to 34 pick from this group.
    /// </summary>
    public GameObject Apartment2;
    public GameObject Apartment2Orange;
    public GameObject Apartment2Gray;
    public GameObject Apartment2DarkGray;
    public GameObject Apartment2Red;
    public GameObject Apartment2White;

    /// <summary>
    /// Rolls 35 to 40 pick from this group.
    /// </summary>
    public GameObject Apartment3;
    public GameObject Apartment3Orange;
    public GameObject Apartment3Gray;
    public GameObject Apartment3DarkGray;
    public GameObject Apartment3Red;
    public GameObject Apartment3White;



    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        // Vector3.Distance is the full 3D distance. A sideways or vertical offset between this
        // object and the marker therefore also counts toward the 150 limit, not just the gap along
        // the row.
        distance = Vector3.Distance(transform.position, generationPoint.position);
        // Example: both share x and y, this object is at z 0, and the marker is at z 100 facing
        // +z. Successive frames spawn at 100, 108.8, 117.6, 126.4, 135.2 and 144. After the sixth
        // spawn the marker sits at 152.8, so nothing more is created until this object moves
        // forward.
        if (distance < 150)
        {
            // The integer overload of Random.Range excludes its upper bound, so this yields 1
            // through 40. That range lines up exactly with the forty branches below.
            RandomNumber = Random.Range(1, 41);
            // Each branch creates its prefab first and then advances the marker. The ifs are
            // independent, but only one can match a given roll, so exactly one building is placed
            // per qualifying frame.
            if(RandomNumber == 1)
            {
                // The clone is placed at the marker's current position and rotation;
                // generationPoint.transform is the same Transform as generationPoint. The returned
                // instance is not stored, so this script keeps no reference to what it spawns.
                Instantiate(Building1, generationPoint.position, generationPoint.transform.rotation);
                // Moving after instantiating means each building takes the slot the marker was
                // sitting on. Translate without a Space argument works in the marker's local
                // space, so the 8.8 step follows the marker's facing rather than world z.
                generationPoint.transform.Translate(0, 0, 8.8f);

            }
            if (RandomNumber == 2)
            {
                Instantiate(Building1Blue, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 3)
            {
                Instantiate(Building1Dark, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 4)
            {
                Instantiate(Building1Green, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 5)
            {
                Instantiate(Building1Red, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 6)
            {
                Instantiate(Building1LightYellow, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }

            // Rolls 7 to 13 follow the same place-then-advance pattern for the second building
            // group.
            if (RandomNumber == 7)
            {
                Instantiate(Building2, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 8)
            {
                Instantiate(Building2Blue, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 9)
            {
                Instantiate(Building2Gray, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 10)
            {
                Instantiate(Building2Green, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 11)
            {
                Instantiate(Building2LightYellow, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 12)
            {
                Instantiate(Building2Purple, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 13)
            {
                Instantiate(Building2Red, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            

            // Rolls 14 to 22 draw from the third building group.
            if (RandomNumber == 14)
            {
                Instantiate(Building3, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 15)
            {
                Instantiate(Building3, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 16)
            {
                Instantiate(Building3Black, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 17)
            {
                Instantiate(Building3DarkGray, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 18)
            {
                Instantiate(Building3Gray, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 19)
            {
                Instantiate(Building3Green, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 20)
            {
                Instantiate(Building3Orange, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 21)
            {
                Instantiate(Building3Purple, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 22)
            {
                Instantiate(Building3Red, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }


            // Rolls 23 to 28 cover the first apartment group.
            if (RandomNumber == 23)
            {
                Instantiate(Apartment1, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 24)
            {
                Instantiate(Apartment1DarkGray, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 25)
            {
                Instantiate(Apartment1Gray, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 26)
            {
                Instantiate(Apartment1Orange, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 27)
            {
                Instantiate(Apartment1Red, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 28)
            {
                Instantiate(Apartment1White, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }

            // Rolls 29 to 34 cover the second apartment group.
            if (RandomNumber == 29)
            {
                Instantiate(Apartment2, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 30)
            {
                Instantiate(Apartment2DarkGray, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 31)
            {
                Instantiate(Apartment2Gray, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 32)
            {
                Instantiate(Apartment2Orange, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 33)
            {
                Instantiate(Apartment2Red, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 34)
            {
                Instantiate(Apartment2White, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }

            // Rolls 35 to 40 cover the third apartment group.
            if (RandomNumber == 35)
            {
                Instantiate(Apartment3, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 36)
            {
                Instantiate(Apartment3DarkGray, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 37)
            {
                Instantiate(Apartment3Gray, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 38)
            {
                Instantiate(Apartment3Orange, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 39)
            {
                Instantiate(Apartment3Red, generationPoint.position, generationPoint.transform.rotation);
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
            if (RandomNumber == 40)
            {
                Instantiate(Apartment3White, generationPoint.position, generationPoint.transform.rotation);
                // This is the last possible roll. Every value from 1 to 40 has reached a branch by
                // this point, so a frame under the distance limit never ends without a new
                // building and an 8.8-unit advance.
                generationPoint.transform.Translate(0, 0, 8.8f);
            }
        }
    }
}
