/*
 * Keeps a row of structures filled in ahead of the object this script sits on. Each frame, while a
 * generation point is less than 150 units away, a random number picks one of forty scene objects.
 * A free pick is switched on at the point's position and rotation, and the point then steps
 * forward. An occupied pick counts as a failure and draws again; after three failures in a row the
 * ExtraApartment prefab is copied instead. RandomNumber and NumFail carry this state through the
 * forty blocks of Update and from one frame to the next.
 */
using UnityEngine;

public class ObjectPoolSpawn : MonoBehaviour {
	/// <summary>
	/// Marks where the next structure goes; Update moves it forward after every placement, so it
	/// walks away from this object until it is out of range.
	/// </summary>
	public Transform generationPoint;
	/// <summary>
	/// Step length, in the generation point's own local z direction, applied after each placement.
	/// With a value of 50 and both objects starting at the same spot on that axis, three placements
	/// take the point to 150 units and spawning stops.
	/// </summary>
	public float GenPointMovement;
	/// <summary>
	/// Straight-line gap between this object and the generation point, refreshed at the top of
	/// every Update and compared against the 150-unit threshold.
	/// </summary>
	private float distance;
	/// <summary>
	/// Current pick in 1..40, each value tied to exactly one of the pooled fields below. The blocks
	/// in Update both read it and overwrite it when a pick fails, which lets later blocks in the
	/// same frame react to the new value.
	/// </summary>
	public int RandomNumber;
	public GameObject[] Buildings;
	/// <summary>
	/// Each of the following forty fields holds a single pre-placed instance rather than a prefab,
	/// so a given look can appear at most once at a time. It counts as free only while it is
	/// inactive in the hierarchy, and nothing in this class switches it off again.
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
	/// <summary>
	/// Unlike the pooled fields, this is cloned with Instantiate, so each use adds a new object
	/// that this class does not track or reuse.
	/// </summary>
	public GameObject ExtraApartment;
	/// <summary>
	/// Counts consecutive picks that landed on an active object. It climbs 0, 1, 2, 3 and only
	/// increments while below 3, so it stays in that range; a successful activation drops it back
	/// to 0.
	/// </summary>
	public int NumFail;


	// Use this for initialization
	void Start () {
		// Clears any value left on the public field from the inspector, so the three-failure rule
		// starts counting from zero.
		NumFail = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Measured from this object's own position, so if this object moves forward the gap
		// shrinks and spawning resumes.
		distance = Vector3.Distance (transform.position, generationPoint.position); 
		
		// The whole spawn step is skipped once the point is 150 or more units away, which bounds
		// how far ahead structures are placed.
		if (distance < 150f) {
			// Unity's integer Range excludes its upper bound, so this first draw yields 1 through
			// 39; only the redraws further down use 41 and can reach 40.
			RandomNumber = Random.Range(1,40);
			// Every numbered block below has the same three-way shape: activate a free object,
			// fall back to the prefab after three failures, or redraw and count a failure.
			if (RandomNumber == 1)
			{
				// An object that is already active is taken to be in use somewhere along the row
				// and cannot be moved.
				if (!Building1.activeInHierarchy)
				{
					// Activation happens before the pose is set here; the block for 9 sets the
					// pose first, and both reach the same end state within the frame.
					Building1.SetActive(true);
					Building1.transform.position = generationPoint.transform.position;
					Building1.transform.rotation = generationPoint.transform.rotation;
					// The point moves only after its pose has been copied, so the object sits
					// where the point was, not where it is heading. Translate with no space given
					// moves along the point's own axes.
					generationPoint.transform.Translate(0,0,GenPointMovement);
					// Because RandomNumber is left unchanged, no later block matches in this
					// frame, so a successful pick places exactly one structure.
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					// Reached only when this pick is occupied and three earlier picks have already
					// failed. A new copy is placed at the point in place of a pooled object.
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					// NumFail is not reset on this path, so it stays at 3. Until a pooled object
					// is activated, every later occupied pick also produces a new copy instead of
					// redrawing.
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else
				{
					// The blocks are plain ifs in ascending order, so the new number is acted on
					// in this same frame only if it is higher than the current one. For example, a
					// failed 1 that redraws 12 reaches the block for 12 below; a redraw lower than
					// the current number is overwritten by the next frame's draw.
					RandomNumber = Random.Range(1,41);
					// One frame can chain several failures. For example, 5 occupied (NumFail 1)
					// redraws 12, 12 occupied (2) redraws 20, 20 occupied (3) redraws 33, and if
					// 33 is occupied the block for 33 instantiates the prefab.
					NumFail = NumFail + 1;
				}
			}

			// Picks 2 through 6 cover the remaining Building1 variants in the same pattern.
			if (RandomNumber == 2)
			{
				if (!Building1Blue.activeInHierarchy)
				{
					Building1Blue.SetActive(true);
					Building1Blue.transform.position = generationPoint.transform.position;
					Building1Blue.transform.rotation = generationPoint.transform.rotation;
					// The step always uses the same GenPointMovement, so every placement is spaced
					// evenly along the point's local z axis whatever was placed.
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					// A redraw here can land on 1, which was already checked this frame, so that
					// value only has an effect if the next frame draws it afresh.
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			if (RandomNumber == 3)
			{
				if (!Building1Dark.activeInHierarchy)
				{
					Building1Dark.SetActive(true);
					Building1Dark.transform.position = generationPoint.transform.position;
					Building1Dark.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			// A pick of 4 tests only Building1Green; it never tries another free object directly,
			// only through a redraw.
			if (RandomNumber == 4)
			{
				if (!Building1Green.activeInHierarchy)
				{
					Building1Green.SetActive(true);
					Building1Green.transform.position = generationPoint.transform.position;
					Building1Green.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					// The count grows only while it is below 3, so three misses in a row, in one
					// frame or spread over several, switch the occupied case over to the prefab.
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			if (RandomNumber == 5)
			{
				if (!Building1Red.activeInHierarchy)
				{
					Building1Red.SetActive(true);
					Building1Red.transform.position = generationPoint.transform.position;
					Building1Red.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			// The last Building1 variant; 7 onward covers Building2.
			if (RandomNumber == 6)
			{
				if (!Building1LightYellow.activeInHierarchy)
				{
					Building1LightYellow.SetActive(true);
					Building1LightYellow.transform.position = generationPoint.transform.position;
					Building1LightYellow.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}









			// Picks 7 through 13 map to the seven Building2 fields.
			if (RandomNumber == 7)
			{
				if (!Building2.activeInHierarchy)
				{
					Building2.SetActive(true);
					Building2.transform.position = generationPoint.transform.position;
					Building2.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			if (RandomNumber == 8)
			{
				if (!Building2Blue.activeInHierarchy)
				{
					Building2Blue.SetActive(true);
					Building2Blue.transform.position = generationPoint.transform.position;
					Building2Blue.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			if (RandomNumber == 9)
			{
				if (!Building2Gray.activeInHierarchy)
				{
					// Pose is set before activation here, the reverse of the other blocks; the
					// result within the frame is the same.
					Building2Gray.transform.position = generationPoint.transform.position;
					Building2Gray.transform.rotation = generationPoint.transform.rotation;
					Building2Gray.SetActive(true);
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			// Each of the forty values maps to a different field, so with one random draw each
			// free object has an equal chance of being chosen.
			if (RandomNumber == 10)
			{
				if (!Building2Green.activeInHierarchy)
				{
					Building2Green.SetActive(true);
					Building2Green.transform.position = generationPoint.transform.position;
					Building2Green.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			if (RandomNumber == 11)
			{
				if (!Building2LightYellow.activeInHierarchy)
				{
					Building2LightYellow.SetActive(true);
					Building2LightYellow.transform.position = generationPoint.transform.position;
					Building2LightYellow.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			// A failure here redraws across the full 1..40 range, not just Building2 values, so
			// the next candidate can come from any group.
			if (RandomNumber == 12)
			{
				if (!Building2Purple.activeInHierarchy)
				{
					Building2Purple.SetActive(true);
					Building2Purple.transform.position = generationPoint.transform.position;
					Building2Purple.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			// The last Building2 variant; 14 onward covers Building3.
			if (RandomNumber == 13)
			{
				if (!Building2Red.activeInHierarchy)
				{
					Building2Red.SetActive(true);
					Building2Red.transform.position = generationPoint.transform.position;
					Building2Red.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}








				// Picks 14 through 22 map to the nine Building3 fields, the largest group, so
				// Building3 looks are picked most often.
				if (RandomNumber == 14)
			{
				if (!Building3.activeInHierarchy)
				{
					Building3.SetActive(true);
					Building3.transform.position = generationPoint.transform.position;
					Building3.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

				if (RandomNumber == 15)
			{
				if (!Building3Yellow.activeInHierarchy)
				{
					Building3Yellow.SetActive(true);
					Building3Yellow.transform.position = generationPoint.transform.position;
					Building3Yellow.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
						// Placing the prefab copy still advances the point, so the row keeps
						// moving even when the chosen pooled object is busy.
						generationPoint.transform.Translate(0,0,GenPointMovement);
					}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

				if (RandomNumber == 16)
			{
				if (!Building3Black.activeInHierarchy)
				{
					Building3Black.SetActive(true);
					Building3Black.transform.position = generationPoint.transform.position;
					Building3Black.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
						generationPoint.transform.Translate(0,0,GenPointMovement);
					}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

				// Picks 14 through 22 all test a different Building3 variant but share NumFail
				// with every other group.
				if (RandomNumber == 17)
			{
				if (!Building3DarkGray.activeInHierarchy)
				{
					Building3DarkGray.SetActive(true);
					Building3DarkGray.transform.position = generationPoint.transform.position;
					Building3DarkGray.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
						generationPoint.transform.Translate(0,0,GenPointMovement);
					}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

				if (RandomNumber == 18)
			{
				if (!Building3Gray.activeInHierarchy)
				{
					Building3Gray.SetActive(true);
					Building3Gray.transform.position = generationPoint.transform.position;
					Building3Gray.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
						generationPoint.transform.Translate(0,0,GenPointMovement);
					}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

				// As in every block, the occupied path does not change the position of the object
				// already in use.
				if (RandomNumber == 19)
			{
				if (!Building3Green.activeInHierarchy)
				{
					Building3Green.SetActive(true);
					Building3Green.transform.position = generationPoint.transform.position;
					Building3Green.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
						generationPoint.transform.Translate(0,0,GenPointMovement);
					}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

				if (RandomNumber == 20)
			{
				if (!Building3Orange.activeInHierarchy)
				{
					Building3Orange.SetActive(true);
					Building3Orange.transform.position = generationPoint.transform.position;
					Building3Orange.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3){
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

				// Only the redraw on a failure changes RandomNumber inside the frame; success and
				// the prefab path leave it as it is.
				if (RandomNumber == 21)
			{
				if (!Building3Purple.activeInHierarchy)
				{
					Building3Purple.SetActive(true);
					Building3Purple.transform.position = generationPoint.transform.position;
					Building3Purple.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

				// The last Building3 variant; 23 onward covers Apartment1.
				if (RandomNumber == 22)
			{
				if (!Building3Red.activeInHierarchy)
				{
					Building3Red.SetActive(true);
					Building3Red.transform.position = generationPoint.transform.position;
					Building3Red.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}



			// Picks 23 through 28 map to the six Apartment1 fields.
			if (RandomNumber == 23)
			{
				if (!Apartment1.activeInHierarchy)
				{
					Apartment1.SetActive(true);
					Apartment1.transform.position = generationPoint.transform.position;
					Apartment1.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3){
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			if (RandomNumber == 24)
			{
				if (!Apartment1DarkGray.activeInHierarchy)
				{
					Apartment1DarkGray.SetActive(true);
					Apartment1DarkGray.transform.position = generationPoint.transform.position;
					Apartment1DarkGray.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3){
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			// When many pooled objects are active at once, failures grow more likely, and the
			// three-failure fallback keeps the row growing with prefab copies.
			if (RandomNumber == 25)
			{
				if (!Apartment1Gray.activeInHierarchy)
				{
					Apartment1Gray.SetActive(true);
					Apartment1Gray.transform.position = generationPoint.transform.position;
					Apartment1Gray.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3){
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			if (RandomNumber == 26)
			{
				if (!Apartment1Orange.activeInHierarchy)
				{
					Apartment1Orange.SetActive(true);
					Apartment1Orange.transform.position = generationPoint.transform.position;
					Apartment1Orange.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3){
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			// NumFail goes back to 0 after this activation, so the next run of failures starts
			// counting afresh.
			if (RandomNumber == 27)
			{
				if (!Apartment1Red.activeInHierarchy)
				{
					Apartment1Red.SetActive(true);
					Apartment1Red.transform.position = generationPoint.transform.position;
					Apartment1Red.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			if (RandomNumber == 28)
			{
				if (!Apartment1White.activeInHierarchy)
				{
					Apartment1White.SetActive(true);
					Apartment1White.transform.position = generationPoint.transform.position;
					Apartment1White.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}




			// Picks 29 through 34 map to the six Apartment2 fields.
			if (RandomNumber == 29)
			{
				if (!Apartment2.activeInHierarchy)
				{
					Apartment2.SetActive(true);
					Apartment2.transform.position = generationPoint.transform.position;
					Apartment2.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3){
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			if (RandomNumber == 30)
			{
				if (!Apartment2DarkGray.activeInHierarchy)
				{
					Apartment2DarkGray.SetActive(true);
					Apartment2DarkGray.transform.position = generationPoint.transform.position;
					Apartment2DarkGray.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			if (RandomNumber == 31)
			{
				if (!Apartment2Gray.activeInHierarchy)
				{
					Apartment2Gray.SetActive(true);
					Apartment2Gray.transform.position = generationPoint.transform.position;
					Apartment2Gray.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			// A redraw landing on 33 or 34 is still handled in this frame because those blocks
			// come later.
			if (RandomNumber == 32)
			{
				if (!Apartment2Orange.activeInHierarchy)
				{
					Apartment2Orange.SetActive(true);
					Apartment2Orange.transform.position = generationPoint.transform.position;
					Apartment2Orange.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			if (RandomNumber == 33)
			{
				if (!Apartment2Red.activeInHierarchy)
				{
					Apartment2Red.SetActive(true);
					Apartment2Red.transform.position = generationPoint.transform.position;
					Apartment2Red.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			// The last Apartment2 variant; 35 onward covers Apartment3.
			if (RandomNumber == 34)
			{
				if (!Apartment2White.activeInHierarchy)
				{
					Apartment2White.SetActive(true);
					Apartment2White.transform.position = generationPoint.transform.position;
					Apartment2White.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}











			// Picks 35 through 40 map to the six Apartment3 fields.
			if (RandomNumber == 35)
			{
				if (!Apartment3.activeInHierarchy)
				{
					Apartment3.SetActive(true);
					Apartment3.transform.position = generationPoint.transform.position;
					Apartment3.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3){
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			if (RandomNumber == 36)
			{
				if (!Apartment3DarkGray.activeInHierarchy)
				{
					Apartment3DarkGray.SetActive(true);
					Apartment3DarkGray.transform.position = generationPoint.transform.position;
					Apartment3DarkGray.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			// Near the end of the chain only 38 to 40 can still be reached by a redraw in this
			// frame.
			if (RandomNumber == 37)
			{
				if (!Apartment3Gray.activeInHierarchy)
				{
					Apartment3Gray.SetActive(true);
					Apartment3Gray.transform.position = generationPoint.transform.position;
					Apartment3Gray.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			if (RandomNumber == 38)
			{
				if (!Apartment3Orange.activeInHierarchy)
				{
					Apartment3Orange.SetActive(true);
					Apartment3Orange.transform.position = generationPoint.transform.position;
					Apartment3Orange.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			// A redraw here can reach this frame's last block only if it lands on 40.
			if (RandomNumber == 39)
			{
				if (!Apartment3Red.activeInHierarchy)
				{
					Apartment3Red.SetActive(true);
					Apartment3Red.transform.position = generationPoint.transform.position;
					Apartment3Red.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}

			// 40 is never produced by the opening draw, so Apartment3White is chosen only when an
			// earlier block in the same frame fails and redraws exactly 40.
			if (RandomNumber == 40)
			{
				if (!Apartment3White.activeInHierarchy)
				{
					Apartment3White.SetActive(true);
					Apartment3White.transform.position = generationPoint.transform.position;
					Apartment3White.transform.rotation = generationPoint.transform.rotation;
					generationPoint.transform.Translate(0,0,GenPointMovement);
					NumFail = 0;
				}
				else if (NumFail == 3)
				{
					Instantiate(ExtraApartment, generationPoint.position, generationPoint.rotation);
					generationPoint.transform.Translate(0,0,GenPointMovement);
				}
				else 
				{
					// No block follows, so this new number is never acted on; the next frame's
					// draw replaces it, though the failure still counts toward NumFail.
					RandomNumber = Random.Range(1,41);
					NumFail = NumFail + 1;
				}
			}
		}
	}
}
