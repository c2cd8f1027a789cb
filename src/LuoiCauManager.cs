/*
 * Drives a fishing hook that drops to a tapped point during play, reels back to an end point and
 * then resolves whatever fish object it holds. Update runs a small state machine. In IDLE, a
 * SpringJoint2D hangs the hook from target under physics, while DOWN and UP switch physics off and
 * move the hook by script. When the hook returns, a Fish tag flies the catch along FishCatchPath,
 * while Shark or Bomb sets the shared GamePlayScript status to END with a lost result. The
 * mainChar animator's stage integer follows this: 0 idle, 1 casting, 2 lost.
 */
using UnityEngine;

public class LuoiCauManager : MonoBehaviour {
    public Transform target, endPoint;
    public GameObject fish, xo;
    public Animator mainChar;

    /// <summary>
    /// Default step lengths in world units per Update call; Start copies them into SpeedUP and
    /// SpeedDown.
    /// </summary>
    const float NORMAL_SPEED_UP = 0.07f;
    const float NORMAL_SPEED_DOWN = 0.04f;
	public float SpeedDown, SpeedUP;

    public Transform[] FishCatchPath;

    public GameObject explosion;
    public AudioClip explosionSound;
    public AudioClip sharkSound;

    /// <summary>
    /// The point the UP phase returns to, fixed when the cast begins.
    /// </summary>
    Vector3 endPotision;
    /// <summary>
    /// The world-space point the DOWN phase heads for; z is kept at 0.
    /// </summary>
    Vector3 touchPosition;

    public enum STATUS { IDLE, UP, DOWN };
    public STATUS status = STATUS.IDLE;
    /// <summary>
    /// Cached in Start; enabled only while the hook is idle.
    /// </summary>
    SpringJoint2D joint;

    bool catchedFish = false;
    bool fishFlyToCatch = false;

	// Use this for initialization
	void Start () {
        mainChar.SetInteger("stage", 0);
        SpeedUP = NORMAL_SPEED_UP; SpeedDown = NORMAL_SPEED_DOWN;
        joint = GetComponent<SpringJoint2D>();
        touchPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
        // While the game is paused nothing here runs, not even the physics switches below.
        if (Time.timeScale == 0)
            return;

        
            
        // A cast starts only on a press while the game is in PLAY, the hook is idle and no fish is
        // held.
        if (Input.GetMouseButtonDown(0) && GamePlayScript.gamestatus.Equals(GamePlayScript.GAMESTATUS.PLAY) && status == STATUS.IDLE && fish == null)
        {
            // Without an endPoint, the hook returns to where it was when the cast began.
            if (endPoint == null)
            {
                endPotision = transform.position;
            }
            else
            {
                endPotision = endPoint.transform.position;
            }
            touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // ScreenToWorldPoint takes its depth from the camera, so z is zeroed to keep the point
            // on the 2D plane.
            touchPosition.z = 0;

            mainChar.SetInteger("stage", 1);
            status = STATUS.DOWN;

        }

        // During scripted movement the spring is switched off and the body made kinematic, so
        // physics does not pull against the positions set below.
        if (status != STATUS.IDLE)
        {
            if (joint.enabled)
            {
                joint.enabled = false;
            }
            if (!rigidbody2D.isKinematic)
            {
                rigidbody2D.isKinematic = true;
            }

            switch (status)
            {
                case STATUS.DOWN:
                    {
                        // MoveTowards advances at most SpeedDown per Update, so speed follows
                        // frame rate: at 60 frames a second, 0.04 gives 2.4 units a second.
                        transform.position = Vector3.MoveTowards(transform.position, touchPosition, SpeedDown);
                        // Once within 0.05 units, the hook snaps onto the point and turns back.
                        if (Vector3.Distance(transform.position, touchPosition) < 0.05f)
                        {
                            transform.position = touchPosition;
                            status = STATUS.UP;
                        }
                        break;
                    }
                case STATUS.UP:
                    {
                        // The same per-frame stepping, at SpeedUP (0.07 by default).
                        transform.position = Vector3.MoveTowards(transform.position, endPotision, SpeedUP);

                        if (Vector3.Distance(transform.position, endPotision) < 0.05f)
                        {

                            // Only the Fish, Shark and Bomb tags are handled; with any other tag
                            // the status stays UP and this check repeats every frame.
                            if (fish != null)
                            {
                                if ("Fish".Equals(fish.tag))
                                {
                                    // The catch follows FishCatchPath over 3 seconds; fish stays
                                    // set, so no new cast can begin until it is cleared.
                                    iTween.MoveTo(fish, iTween.Hash("path", FishCatchPath, "time", 3));
                                    mainChar.SetInteger("stage", 0);
                                    status = STATUS.IDLE;

                                    // Integer Range excludes the upper bound, giving 0 or 1, so
                                    // the good sound plays half the time.
                                    int sound = Random.Range(0, 2);
                                    if (sound == 0)
                                    {
                                        GameManager.playGoodSound1();
                                    }
                                }
                                if ("Shark".Equals(fish.tag))
                                {
                                    mainChar.SetInteger("stage", 2);
                                    status = STATUS.IDLE;
                                    // The shark clip plays only while the status is still PLAY,
                                    // and then the round ends as lost.
                                    if (GamePlayScript.gamestatus == GamePlayScript.GAMESTATUS.PLAY)
                                    {
                                        AudioSource.PlayClipAtPoint(sharkSound, Vector3.zero);
                                    }
                                    Endialog.mode = Endialog.MODE.LOST;
                                    GamePlayScript.gamestatus = GamePlayScript.GAMESTATUS.END;


                                }
                                if ("Bomb".Equals(fish.tag))
                                {
                                    mainChar.SetInteger("stage", 2);
                                    status = STATUS.IDLE;

                                    if (explosion != null)
                                    {
                                        // The effect spawns at the bomb's position and the sound
                                        // at the hook's, before the bomb is destroyed.
                                        Instantiate(explosion, fish.transform.position, fish.transform.rotation);
                                    }
                                    if (explosionSound != null)
                                    {
                                        AudioSource.PlayClipAtPoint(explosionSound, transform.position);
                                    }
                                    Destroy(fish);

                                    Endialog.mode = Endialog.MODE.LOST;
                                    GamePlayScript.gamestatus = GamePlayScript.GAMESTATUS.END;
                                }
                            }
                            else
                            {
                                // An empty hook simply returns to idle with no outcome.
                                mainChar.SetInteger("stage", 0);
                                status = STATUS.IDLE;
                            }
                        }

                        break;
                    }
            }
        }
        else
        {
            // While idle, a held fish is detached from any parent and the default reel-in speed is
            // restored; fish not tagged Shark also spin 30 degrees every frame.
            if (fish != null)
            {
                if (fish.transform.parent != null)
                {
                    fish.transform.parent = null;
                    SpeedUP = NORMAL_SPEED_UP;
                }
                if (fish.tag != "Shark")
                {
                    fish.transform.Rotate(0, 0, 30);
                }
            }
            if (!joint.enabled)
            {
                joint.enabled = true;
            }
            if (rigidbody2D.isKinematic)
            {
                rigidbody2D.isKinematic = false;
            }

            // The spring's connected anchor follows target's position every frame, so the hook
            // hangs from it.
            Vector3 tmpVec = target.position;
            joint.connectedAnchor = new Vector2(tmpVec.x, tmpVec.y);
        }
	}

    
}
