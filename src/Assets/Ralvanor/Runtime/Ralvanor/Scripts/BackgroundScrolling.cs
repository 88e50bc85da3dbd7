/*
 * Scrolls an object along one axis by a wrapping offset from its start position, giving a looping
 * background when the art repeats every tile.
 */
using UnityEngine;

public class BackgroundScrolling : MonoBehaviour
{
    // -------------------- ENUM -------------------------
    public enum scrollingType
    {
        Up,
        Down,
        Left,
        Right
    }

    // -------------------- FIELDS -----------------------
    public bool isEnabled;
    public float scrollSpeed;
    public float tileSize;
    public float pixelPerUnit;
    public float tileSizeAdjusted;
    public scrollingType direction;

    private Vector3 startPosition;
    private Vector3 moveVector;
    private float newPosition;

    // -------------------- METHODS ----------------------
    private void Start()
    {
        Debug.Log("Scrolling" + this.gameObject.name);
        startPosition = this.gameObject.transform.position;
        // Converts the tile size from pixels to world units and overwrites any inspector value;
        // e.g. 512 / 100 = 5.12.
        tileSizeAdjusted = tileSize / pixelPerUnit;
    }

    private void Update()
    {
        if (isEnabled)
        {
            if (direction == scrollingType.Right) {
                moveVector = Vector3.right;
            } else if (direction == scrollingType.Left) {
                moveVector = Vector3.left;
            } else if (direction == scrollingType.Up) {
                moveVector = Vector3.up;
            } else if (direction == scrollingType.Down) {
                moveVector = Vector3.down;
            }
            // The offset wraps into [0, tileSizeAdjusted) from absolute game time; e.g. speed 2 at
            // t = 3 gives 6 mod 5.12 = 0.88, then snaps back to 0.
            newPosition = Mathf.Repeat(Time.time * scrollSpeed, tileSizeAdjusted);
            this.gameObject.transform.position = startPosition + moveVector * newPosition;
        }

    }

}
