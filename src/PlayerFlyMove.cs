/*
 * Moves the main character up or down by each drag's y on this widget, scaled by frame time.
 */
using UnityEngine;

public class PlayerFlyMove : MonoBehaviour
{

    void Start()
    {
        UIEventListener.Get(this.gameObject).onDrag = Move;
    }

    void Move(GameObject go, Vector2 pos)
    {
        MainCharacter.GetInstance().transform.Translate(new Vector3(0, pos.y, 0) * Time.deltaTime);
    }
}
