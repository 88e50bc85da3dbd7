/*
 * Drives one of two repeating effects, chosen by type. TrainMoving nudges the object up and back
 * down each cycle to mimic a train jolt. During the jolt, the instance marked isMain also moves
 * the AnnaSecondPart object, lowers the InsideTrain sound, plays TrainTadam and locks the player's
 * scale. LightProblem makes a sprite flicker in a timed pattern. Both effects measure elapsed time
 * from oldTime, which each cycle resets.
 */
using UnityEngine;
using AC;

public class RepeatedChange : MonoBehaviour
{
    // -------------------- ENUM -------------------------
    public enum changeType
    {
        TrainMoving,
        LightProblem
    }

    public enum moveType
    {
        Up,
        Down
    }

    // -------------------- FIELDS -----------------------
    public bool isMain;
    public float amplitude;
    public float timeLapse;
    public changeType type;

    private float oldTime;
    private GameObject anna;
    private GameObject trainSound;
    private GameObject trainTadam;
    private AC.Sound trainSoundComponent;
    private AC.Sound trainTadamComponent;
    private SpriteRenderer lightToFlash;
    private int screenFactor;
    private float changeSize;
    private bool upDone = false;

    // -------------------- METHODS ----------------------
    void Start()
    {
        if (type == changeType.TrainMoving)
        {
            // Jolt height in world units; e.g. amplitude 5 gives 0.1.
            changeSize = amplitude / 50;
            if (isMain)
            {
                anna = GameObject.Find("AnnaSecondPart");
                trainSound = GameObject.Find("InsideTrain");
                trainSoundComponent = trainSound.GetComponent<AC.Sound>();
                trainTadam = GameObject.Find("TrainTadam");
                trainTadamComponent = trainTadam.GetComponent<AC.Sound>();
            }

        } else if (type == changeType.LightProblem)
        {
            lightToFlash = this.gameObject.GetComponent<SpriteRenderer>();
        }
        oldTime = Time.time;
    }

    private void Update()
    {
        if (type == changeType.TrainMoving)
        {
            moveTrain();
        } else if (type == changeType.LightProblem)
        {
            lightProblem();
        }
    }

    private void lightProblem()
    {
        // Thresholds are checked from the latest down. E.g. with timeLapse 1, the light stays as
        // last set until 1.3 s, flickers every frame until 1.6 s, holds until 1.75 s, then is
        // switched off and the cycle restarts.
        if ((Time.time - oldTime) >= timeLapse + 0.75f) {
            lightBlink();
            lightToFlash.enabled = false;
            oldTime = Time.time;
            Debug.Log("LightFlash with old time: " + oldTime);
        }
        else if ((Time.time - oldTime) >= timeLapse + 0.6f)
        {
            Debug.Log("LightFlash OFF " + oldTime);
        } else if ((Time.time - oldTime) >= timeLapse + 0.3f)
        {
            lightBlink();
            Debug.Log("LightFlash OON "+ oldTime);
        }
    }

    private void lightBlink()
    {
        // Next(1, 10) yields 1 to 9, so each call turns the light off with odds of 1 in 9 and on
        // otherwise.
        if (new System.Random().Next(1, 10) == 1)
        {
            lightToFlash.enabled = false;
        }
        else
        {
            lightToFlash.enabled = true;
        }
    }

    private void moveTrain()
    {
        // The up move runs once after timeLapse. The !upDone term lets it still fire if a frame
        // skips the 0.2 s window, and the down branch then follows on the next frame. E.g. with
        // timeLapse 2: up at 2.0 s, down at 2.2 s, next up 2.0 s after that.
        if ((Time.time - oldTime) >= timeLapse && ((Time.time - oldTime) < timeLapse + 0.2f || !upDone))
        {
            if (!upDone)
            {
                if (isMain)
                {
                    trainSoundComponent.SetVolume(0.1f);
                    trainTadamComponent.Play();
                    // Scale stays locked while Anna is shifted and is unlocked after the down
                    // move.
                    KickStarter.player.lockScale = true;

                    if (anna == null)
                    {
                        Debug.LogError("Anna not found, cannot move her, try again");
                        // Anna is looked up again by name on each attempt until found.
                        anna = GameObject.Find("AnnaSecondPart");
                        if (anna != null)
                        {
                            MoveGameObject(anna, moveType.Up);

                        }
                    }
                    else
                    {
                        MoveGameObject(anna, moveType.Up);
                    }
                }

                MoveGameObject(this.gameObject, moveType.Up);
                upDone = true;
            }
        } else if ((Time.time - oldTime) >= timeLapse + 0.2f)
        {
            if (isMain)
            {
                if (anna == null)
                {
                    Debug.LogError("Anna not found, cannot move her, try again");
                    anna = GameObject.Find("AnnaSecondPart");
                    if (anna != null)
                    {
                        MoveGameObject(anna, moveType.Down);

                    }
                }
                else
                {
                    MoveGameObject(anna, moveType.Down);
                }
                trainSoundComponent.SetVolume(0.5f);
            }
            MoveGameObject(this.gameObject, moveType.Down);
            // Restarting from the down move makes each period timeLapse + 0.2 s, plus any frame
            // delay.
            oldTime = Time.time;
            upDone = false;
            if (isMain)
                KickStarter.player.lockScale = false;
            
        }
    }

    private void MoveGameObject(GameObject objectToMove, moveType move) {
        if (move == moveType.Up)
        {
            objectToMove.transform.position = objectToMove.transform.position + Vector3.up * changeSize;
        } else if (move == moveType.Down)
        {
            objectToMove.transform.position = objectToMove.transform.position + Vector3.down * changeSize;
        }   
    }

}
