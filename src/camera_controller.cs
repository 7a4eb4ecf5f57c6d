/*
 * Pans and zooms the camera from touches. One moving finger shifts this transform a fixed 0.15
 * units per axis, opposite to the drag. A two-finger pinch changes the main camera's field of view
 * by one degree per frame. touchDist carries the previous pinch distance between frames, so each
 * frame compares against the last one.
 */
using UnityEngine;

public class camera_controller : MonoBehaviour
{
    public float xSpeed = .01f;
    public float ySpeed = .01f;
    private float touchDist;
    private float fin2dist;
    private float xMove;
    private float yMove;
    void Update()
    {

        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                Vector2 t1 = Input.GetTouch(0).deltaPosition;
                // Only the sign of the drag counts, so slow and fast swipes move the same amount,
                // and an axis with no drag doesn't move.
                xMove = yMove = 0;
                if (t1.x > 0) xMove = 0.15f;
                if (t1.x < 0) xMove = -0.15f;
                if (t1.y > 0) yMove = 0.15f;
                if (t1.y < 0) yMove = -0.15f;
                transform.Translate(-xMove, -yMove, 0);
                
            }

        }

        if (Input.touchCount == 2)
        {
            // start recording pitch distance
            if (Input.GetTouch(0).phase == TouchPhase.Began &&
                Input.GetTouch(1).phase == TouchPhase.Began)
            {
                //store distance between fingers in fin2dist...
                fin2dist = Vector2.Distance(Input.GetTouch(0).position, //finger1
                    Input.GetTouch(1).position);                      //finger2

                touchDist = fin2dist;  //first pitch distance

            }
        }
        if (Input.touchCount == 2)
        {
            // record live pitch distance and use it's value to
            // zoom the camera
            if (Input.GetTouch(0).phase == TouchPhase.Moved ||
                Input.GetTouch(1).phase == TouchPhase.Moved)
            {
                //calculate live distance between fingers...
                fin2dist = Vector2.Distance(Input.GetTouch(0).position, //finger1
                    Input.GetTouch(1).position);                      //finger2
                // Fingers spreading by more than half a pixel narrow the view, zooming in, down to
                // 10 degrees; fingers closing widen it up to 100. For example, a pinch going from
                // 200 to 210 pixels drops 60 degrees to 59.
                if (fin2dist > touchDist + 0.5f && Camera.main.fieldOfView > 10)
                {
                    Camera.main.fieldOfView--;
                }
                else if (fin2dist < touchDist - 0.5f && Camera.main.fieldOfView < 100)
                {
                    Camera.main.fieldOfView++;
                }
                // Stores this frame's distance, so the next frame's comparison is relative to this
                // one, not to where the pinch began.
                touchDist = fin2dist;
            }

        }
    }
}
