/*
 * Lines one side of the road with buildings from a fixed pool of 40 scene objects, each held in
 * its own field. While generationPoint is within 150 units of this object, Update draws a number
 * from 1 to 40 and runs forty checks in order, each tied to one object. A hidden object that is
 * drawn is shown, moved to generationPoint with its rotation, and the point steps 8.8 units along
 * its negative local z. A drawn object that is already active causes a redraw, which matters this
 * frame only if it lands on a check still to come.
 */
using UnityEngine;

public class ObjectPoolRight : MonoBehaviour
{
    public Transform generationPoint;
    float distance;
    /// <summary>
    /// Holds the current draw between frames, but Update overwrites it before any check reads it,
    /// so a value left from an earlier frame never steers a placement.
    /// </summary>
    public int RandomNumber;
    /// <summary>
    /// Each of these 40 fields is tested under exactly one number. The numbering follows the checks
    /// in Update, not this declaration order: for example 2 is Building1Blue and 5 is Building1Red.
    /// </summary>
    public GameObject Building1;
    public GameObject Building1Red;
    public GameObject Building1LightYellow;
    public GameObject Building1Blue;
    public GameObject Building1Dark;
    public GameObject Building1Green;
    public GameObject Building2;
    public GameObject Building2Green;
    public GameObject Building2Red;
    public GameObject Building2LightYellow;
    public GameObject Building2Blue;
    public GameObject Building2Purple;
    public GameObject Building2Gray;
    public GameObject Building3;
    public GameObject Building3Green;
    public GameObject Building3Purple;
    public GameObject Building3Orange;
    public GameObject Building3Black;
    public GameObject Building3Red;
    public GameObject Building3Yellow;
    public GameObject Building3Gray;
    public GameObject Building3DarkGray; 
    public GameObject Apartment1;
    public GameObject Apartment1Orange;
    public GameObject Apartment1Gray;
    public GameObject Apartment1DarkGray;
    public GameObject Apartment1Red;
    public GameObject Apartment1White;
    public GameObject Apartment2;
    public GameObject Apartment2Orange;
    public GameObject Apartment2Gray;
    public GameObject Apartment2DarkGray;
    public GameObject Apartment2Red;
    public GameObject Apartment2White;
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

        // Recomputed every frame. Placements carry generationPoint away in 8.8-unit steps, and
        // nothing below runs once the gap reaches 150.
        distance = Vector3.Distance(this.transform.position, generationPoint.position);

        if (distance < 150 )
        {
            
            // Integer Random.Range excludes its upper bound, giving 1 to 40. At most one building
            // is placed per frame: a placement leaves RandomNumber at its own value, which no
            // later check matches, and only a busy object triggers a redraw.
            RandomNumber = Random.Range(1, 41);
            // Numbers 1 to 6 are the Building1 variants. Number 1 can come only from the first
            // draw, because every redraw happens after this check has run.
            if (RandomNumber == 1)
            {
                // Only a hidden object is moved, so a building that is already active keeps its
                // place.
                if (!Building1.activeInHierarchy)
                {
                    Building1.SetActive(true);
                    Building1.transform.position = generationPoint.transform.position;
                    Building1.transform.rotation = generationPoint.transform.rotation;
                    // Translate uses generationPoint's own axes, so the next slot is 8.8 units
                    // behind along its local z, whichever way the point faces.
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    // This redraw alone leaves out 1, so all 39 possible values (2 to 40) fall on
                    // later checks and the attempt always carries on.
                    RandomNumber = Random.Range(2, 41);

                }
            }
                // Reached from the first draw or the redraw under 1. From here on, redraws cover
                // the full 1 to 40 range, so a busy object can throw the attempt back onto a value
                // already passed.
                if (RandomNumber == 2)
                {
                    if (!Building1Blue.activeInHierarchy)
                    {
                        Building1Blue.SetActive(true);
                        Building1Blue.transform.position = generationPoint.transform.position;
                        Building1Blue.transform.rotation = generationPoint.transform.rotation;
                        generationPoint.transform.Translate(0, 0, -8.8f);
                    }
                    else
                    {
                        // From 2, 38 of 40 redraw values (3 to 40) stay ahead. A 1 or 2 ends this
                        // frame's attempt with nothing placed, and the next frame starts over with
                        // a fresh draw.
                        RandomNumber = Random.Range(1, 41);

                    }
                }
                // Building1Dark can be reached by the first draw or by a redraw under check 1 or
                // 2.
                if (RandomNumber == 3)
                {
                    if (!Building1Dark.activeInHierarchy)
                    {
                        Building1Dark.SetActive(true);
                        Building1Dark.transform.position = generationPoint.transform.position;
                        Building1Dark.transform.rotation = generationPoint.transform.rotation;
                        generationPoint.transform.Translate(0, 0, -8.8f);
                    }
                    else
                    {
                        // 37 of 40 outcomes (4 to 40) keep the attempt going.
                        RandomNumber = Random.Range(1, 41);

                    }
                }
                // Example: draw 4 with Building1Green hidden places it, and since RandomNumber
                // stays 4, none of the remaining 36 checks fires.
                if (RandomNumber == 4)
                {
                    if (!Building1Green.activeInHierarchy)
                    {
                        Building1Green.SetActive(true);
                        Building1Green.transform.position = generationPoint.transform.position;
                        Building1Green.transform.rotation = generationPoint.transform.rotation;
                        generationPoint.transform.Translate(0, 0, -8.8f);
                    }
                    else
                    {
                        // 36 of 40 redraws (5 to 40) still reach a later check.
                        RandomNumber = Random.Range(1, 41);

                    }
                }
                // Example: draw 5 with Building1Red active triggers a redraw. If that gives 20 and
                // Building3Orange is hidden, Building3Orange is placed instead in the same frame.
                if(RandomNumber == 5)
                {
                    if (!Building1Red.activeInHierarchy)
                    {
                        Building1Red.SetActive(true);
                        Building1Red.transform.position = generationPoint.transform.position;
                        Building1Red.transform.rotation = generationPoint.transform.rotation;
                        generationPoint.transform.Translate(0, 0, -8.8f);
                    }
                    else
                    {
                        // 35 of 40 redraw values (6 to 40) lie ahead.
                        RandomNumber = Random.Range(1, 41);

                    }
                }
                // Last of the Building1 group; a redraw from here finds a later check with odds of
                // 34 in 40.
                if(RandomNumber == 6)
                {
                    if (!Building1LightYellow.activeInHierarchy)
                    {
                        Building1LightYellow.SetActive(true);
                        Building1LightYellow.transform.position = generationPoint.transform.position;
                        Building1LightYellow.transform.rotation = generationPoint.transform.rotation;
                        generationPoint.transform.Translate(0, 0, -8.8f);
                    }
                    else
                    {
                        RandomNumber = Random.Range(1, 41);

                    }
                }
                // Numbers 7 to 13 are the seven Building2 variants, so a first draw lands in this
                // group 7 times in 40.
                if (RandomNumber == 7)
                {
                    if (!Building2.activeInHierarchy)
                    {
                        Building2.SetActive(true);
                        Building2.transform.position = generationPoint.transform.position;
                        Building2.transform.rotation = generationPoint.transform.rotation;
                        generationPoint.transform.Translate(0, 0, -8.8f);
                    }
                    else
                    {
                        // 33 of 40 redraws (8 to 40) stay ahead.
                        RandomNumber = Random.Range(1, 41);
                    }
                }
                // Building2Blue can be reached by a redraw from any busy object under checks 1 to
                // 7.
                if (RandomNumber == 8)
                {
                    if (!Building2Blue.activeInHierarchy)
                    {
                        Building2Blue.SetActive(true);
                        Building2Blue.transform.position = generationPoint.transform.position;
                        Building2Blue.transform.rotation = generationPoint.transform.rotation;
                        generationPoint.transform.Translate(0, 0, -8.8f);
                    }
                    else
                    {
                        RandomNumber = Random.Range(1, 41);
                    }
                }
                // Building2Gray; a redraw here continues the attempt with odds of 31 in 40.
                if (RandomNumber == 9)
                {
                    if (!Building2Gray.activeInHierarchy)
                    {
                        Building2Gray.SetActive(true);
                        Building2Gray.transform.position = generationPoint.transform.position;
                        Building2Gray.transform.rotation = generationPoint.transform.rotation;
                        generationPoint.transform.Translate(0, 0, -8.8f);
                    }
                    else
                    {
                        RandomNumber = Random.Range(1, 41);
                    }
                }
                // Building2Green; like every object, it has a 1 in 40 chance on the first draw,
                // and redraws add to that only from busy objects under earlier checks.
                if (RandomNumber == 10)
                {
                    if (!Building2Green.activeInHierarchy)
                    {
                        Building2Green.SetActive(true);
                        Building2Green.transform.position = generationPoint.transform.position;
                        Building2Green.transform.rotation = generationPoint.transform.rotation;
                        generationPoint.transform.Translate(0, 0, -8.8f);
                    }
                    else
                    {
                        RandomNumber = Random.Range(1, 41);
                    }
                }
                // Building2LightYellow; a redraw here has 29 later values (12 to 40) to hit.
                if(RandomNumber == 11)
                {
                    if (!Building2LightYellow.activeInHierarchy)
                    {
                        Building2LightYellow.SetActive(true);
                        Building2LightYellow.transform.position = generationPoint.transform.position;
                        Building2LightYellow.transform.rotation = generationPoint.transform.rotation;
                        generationPoint.transform.Translate(0, 0, -8.8f);
                    }
                    else
                    {
                        RandomNumber = Random.Range(1, 41);
                    }
                }
                // Building2Purple; from here, 28 of 40 redraws stay ahead.
                if(RandomNumber == 12)
                {
                    if (!Building2Purple.activeInHierarchy)
                    {
                        Building2Purple.SetActive(true);
                        Building2Purple.transform.position = generationPoint.transform.position;
                        Building2Purple.transform.rotation = generationPoint.transform.rotation;
                        generationPoint.transform.Translate(0, 0, -8.8f);
                    }
                    else
                    {
                        RandomNumber = Random.Range(1, 41);
                    }
                }
                // Building2Red closes the Building2 group; a redraw past this point has at most 27
                // later values to reach.
                if(RandomNumber == 13)
                {
                    if (!Building2Red.activeInHierarchy)
                    {
                        Building2Red.SetActive(true);
                        Building2Red.transform.position = generationPoint.transform.position;
                        Building2Red.transform.rotation = generationPoint.transform.rotation;
                        generationPoint.transform.Translate(0, 0, -8.8f);
                    }
                    else
                    {
                        RandomNumber = Random.Range(1, 41);
                    }
                }
            // Several buildings can be placed in one frame when redraws land on later values.
            if(RandomNumber == 14)
            {
                // Numbers 14 to 22 are the nine Building3 variants, the largest group, so a first
                // draw picks one of them 9 times in 40.
                if (!Building3.activeInHierarchy)
                {
                    Building3.SetActive(true);
                    Building3.transform.position = generationPoint.transform.position;
                    Building3.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    // 26 of 40 redraws (15 to 40) stay ahead.
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Building3Yellow can be reached from the first draw or from a redraw under any of
            // checks 1 to 14.
            if (RandomNumber == 15)
            {
                if (!Building3Yellow.activeInHierarchy)
                {
                    Building3Yellow.SetActive(true);
                    Building3Yellow.transform.position = generationPoint.transform.position;
                    Building3Yellow.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Example: draw 14 with Building3 busy, then redraw 16 with Building3Black hidden,
            // places Building3Black this frame.
            if (RandomNumber == 16)
            {
                if (!Building3Black.activeInHierarchy)
                {
                    Building3Black.SetActive(true);
                    Building3Black.transform.position = generationPoint.transform.position;
                    Building3Black.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Building3DarkGray; a redraw here has 23 later values (18 to 40).
            if (RandomNumber == 17)
            {
                if (!Building3DarkGray.activeInHierarchy)
                {
                    Building3DarkGray.SetActive(true);
                    Building3DarkGray.transform.position = generationPoint.transform.position;
                    Building3DarkGray.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Building3Gray; from here, 22 of 40 redraws keep going.
            if (RandomNumber == 18)
            {
                if (!Building3Gray.activeInHierarchy)
                {
                    Building3Gray.SetActive(true);
                    Building3Gray.transform.position = generationPoint.transform.position;
                    Building3Gray.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Building3Green; a redraw here reaches a later check with odds of 21 in 40.
            if (RandomNumber == 19)
            {
                if (!Building3Green.activeInHierarchy)
                {
                    Building3Green.SetActive(true);
                    Building3Green.transform.position = generationPoint.transform.position;
                    Building3Green.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Building3Orange; at 20 a redraw is an even split, with 20 values ahead (21 to 40)
            // and 20 behind or equal.
            if (RandomNumber == 20)
            {
                if (!Building3Orange.activeInHierarchy)
                {
                    Building3Orange.SetActive(true);
                    Building3Orange.transform.position = generationPoint.transform.position;
                    Building3Orange.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Building3Purple; past the midpoint, redraws are more likely to end the attempt than
            // to continue it.
            if (RandomNumber == 21)
            {
                if (!Building3Purple.activeInHierarchy)
                {
                    Building3Purple.SetActive(true);
                    Building3Purple.transform.position = generationPoint.transform.position;
                    Building3Purple.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Building3Red is the last of Building3. Example chain: draw 14 busy, redraw 22 busy,
            // then redraw 35 with Apartment3 hidden places Apartment3.
            if (RandomNumber == 22)
            {
                if (!Building3Red.activeInHierarchy)
                {
                    Building3Red.SetActive(true);
                    Building3Red.transform.position = generationPoint.transform.position;
                    Building3Red.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Numbers 23 to 28 are the six Apartment1 variants.
            if (RandomNumber == 23)
            {
                if (!Apartment1.activeInHierarchy)
                {
                    Apartment1.SetActive(true);
                    Apartment1.transform.position = generationPoint.transform.position;
                    Apartment1.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    // 17 of 40 redraws (24 to 40) stay ahead.
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Apartment1DarkGray can be reached by the first draw or by a redraw under any of
            // checks 1 to 23.
            if (RandomNumber == 24)
            {
                if (!Apartment1DarkGray.activeInHierarchy)
                {
                    Apartment1DarkGray.SetActive(true);
                    Apartment1DarkGray.transform.position = generationPoint.transform.position;
                    Apartment1DarkGray.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Apartment1Gray; a redraw here has 15 later values to land on.
            if (RandomNumber == 25)
            {
                if (!Apartment1Gray.activeInHierarchy)
                {
                    Apartment1Gray.SetActive(true);
                    Apartment1Gray.transform.position = generationPoint.transform.position;
                    Apartment1Gray.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Apartment1Orange; from here, 14 of 40 redraws keep the attempt alive.
            if (RandomNumber == 26)
            {
                if (!Apartment1Orange.activeInHierarchy)
                {
                    Apartment1Orange.SetActive(true);
                    Apartment1Orange.transform.position = generationPoint.transform.position;
                    Apartment1Orange.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Apartment1Red; a redraw here continues with odds of 13 in 40.
            if (RandomNumber == 27)
            {
                if (!Apartment1Red.activeInHierarchy)
                {
                    Apartment1Red.SetActive(true);
                    Apartment1Red.transform.position = generationPoint.transform.position;
                    Apartment1Red.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Apartment1White ends the Apartment1 group.
            if (RandomNumber == 28)
            {
                if (!Apartment1White.activeInHierarchy)
                {
                    Apartment1White.SetActive(true);
                    Apartment1White.transform.position = generationPoint.transform.position;
                    Apartment1White.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Numbers 29 to 34 are the six Apartment2 variants.
            if (RandomNumber == 29)
            {
                if (!Apartment2.activeInHierarchy)
                {
                    Apartment2.SetActive(true);
                    Apartment2.transform.position = generationPoint.transform.position;
                    Apartment2.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Apartment2DarkGray; see the redraw below for a frame that places nothing.
            if (RandomNumber == 30)
            {
                if (!Apartment2DarkGray.activeInHierarchy)
                {
                    Apartment2DarkGray.SetActive(true);
                    Apartment2DarkGray.transform.position = generationPoint.transform.position;
                    Apartment2DarkGray.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    // Example: draw 30 with Apartment2DarkGray busy, then redraw 12. Check 12 has
                    // already run, so nothing is placed and generationPoint stays put. The
                    // distance test passes again next frame for a fresh draw.
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Apartment2Gray; 9 of 40 redraws (32 to 40) remain ahead.
            if (RandomNumber == 31)
            {
                if (!Apartment2Gray.activeInHierarchy)
                {
                    Apartment2Gray.SetActive(true);
                    Apartment2Gray.transform.position = generationPoint.transform.position;
                    Apartment2Gray.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Apartment2Orange; a redraw here continues with odds of 8 in 40.
            if (RandomNumber == 32)
            {
                if (!Apartment2Orange.activeInHierarchy)
                {
                    Apartment2Orange.SetActive(true);
                    Apartment2Orange.transform.position = generationPoint.transform.position;
                    Apartment2Orange.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Apartment2Red; from here, only 7 redraw values reach a later check.
            if (RandomNumber == 33)
            {
                if (!Apartment2Red.activeInHierarchy)
                {
                    Apartment2Red.SetActive(true);
                    Apartment2Red.transform.position = generationPoint.transform.position;
                    Apartment2Red.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Apartment2White closes the Apartment2 group.
            if (RandomNumber == 34)
            {
                if (!Apartment2White.activeInHierarchy)
                {
                    Apartment2White.SetActive(true);
                    Apartment2White.transform.position = generationPoint.transform.position;
                    Apartment2White.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Numbers 35 to 40 are the six Apartment3 variants, the last checks, where a busy
            // object most often ends the attempt.
            if (RandomNumber == 35)
            {
                if (!Apartment3.activeInHierarchy)
                {
                    Apartment3.SetActive(true);
                    Apartment3.transform.position = generationPoint.transform.position;
                    Apartment3.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Apartment3DarkGray; a redraw here has 4 later values (37 to 40).
            if (RandomNumber == 36)
            {
                if (!Apartment3DarkGray.activeInHierarchy)
                {
                    Apartment3DarkGray.SetActive(true);
                    Apartment3DarkGray.transform.position = generationPoint.transform.position;
                    Apartment3DarkGray.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Apartment3Gray.
            if (RandomNumber == 37)
            {
                if (!Apartment3Gray.activeInHierarchy)
                {
                    Apartment3Gray.SetActive(true);
                    Apartment3Gray.transform.position = generationPoint.transform.position;
                    Apartment3Gray.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    // From 37, only 3 of 40 redraws (38 to 40) stay ahead.
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Apartment3Orange; a redraw here reaches a later check 2 times in 40.
            if (RandomNumber == 38)
            {
                if (!Apartment3Orange.activeInHierarchy)
                {
                    Apartment3Orange.SetActive(true);
                    Apartment3Orange.transform.position = generationPoint.transform.position;
                    Apartment3Orange.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    RandomNumber = Random.Range(1, 41);
                }
            }
            if (RandomNumber == 39)
            {
                if (!Apartment3Red.activeInHierarchy)
                {
                    Apartment3Red.SetActive(true);
                    Apartment3Red.transform.position = generationPoint.transform.position;
                    Apartment3Red.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    // From 39, only a redraw of 40 reaches a later check, a 1 in 40 chance.
                    RandomNumber = Random.Range(1, 41);
                }
            }
            // Apartment3White is the final check. When all 40 objects are active, every attempt
            // ends without a placement and generationPoint stays put, so the attempts repeat each
            // frame while the gap is under 150.
            if (RandomNumber == 40)
            {
                if (!Apartment3White.activeInHierarchy)
                {
                    Apartment3White.SetActive(true);
                    Apartment3White.transform.position = generationPoint.transform.position;
                    Apartment3White.transform.rotation = generationPoint.transform.rotation;
                    generationPoint.transform.Translate(0, 0, -8.8f);
                }
                else
                {
                    // The exclusive upper bound gives 1 to 39, and no check follows, so this value
                    // only sits in the field until the next draw replaces it.
                    RandomNumber = Random.Range(1, 40);
                }
            }

        }
    }
}
