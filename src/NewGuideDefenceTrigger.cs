/*
 * Moves a trigger zone between the left and right anchors during the defence tutorial steps,
 * driven by GlobalEvent.DefenceNewGuide from Start until it is disabled. A Left event moves it to
 * the left anchor and, 0.5 s later, enables the collider and shows the first child and the right
 * arrow. A Right event moves it to the right anchor and shows the left arrow and the first child.
 * Player entry counts only when the "NewGuide" PlayerPrefs key exists, and acts only at steps 23
 * and 24.
 */
using UnityEngine;
using System.Collections;

public class NewGuideDefenceTrigger : MonoBehaviour
{
    public enum Direction
    {
        Left,
        Right
    }
    public NewGuideTrigger.NewGuideType type;
    public Transform left;
    public Transform right;
    BoxCollider box;
    public GameObject jiantouleft;
    public GameObject jiantouright;

    void Awake()
    {
        box = transform.GetComponent<BoxCollider>();
        transform.GetChild(0).gameObject.SetActive(false);
        if (jiantouleft != null && jiantouleft.activeSelf)
        {
            jiantouleft.SetActive(false);
        }
        if (jiantouright != null && jiantouright.activeSelf)
        {
            jiantouright.SetActive(false);
        }
    }
    void Start()
    {
        GlobalEvent.DefenceNewGuide += StartNewGuide;

    }
    void OnDisable()
    {
        GlobalEvent.DefenceNewGuide -= StartNewGuide;
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && PlayerPrefs.HasKey("NewGuide") && this.gameObject.activeSelf)
        {
            if (LocalMode.Instance.NewGuideID == 23)
            {
                box.enabled = false;
                if (jiantouleft != null && jiantouleft.activeSelf)
                {
                    jiantouleft.SetActive(false);
                }

                // This component also receives the Left event, so it jumps to the left anchor and
                // reopens its collider through WaitToOpenBox.
                GlobalEvent.DispatchDefenceNewGuide(Direction.Left);
                GlobalEvent.DispatchNewGuideCallback(type);
            }
            if (LocalMode.Instance.NewGuideID == 24)
            {
                transform.GetChild(0).gameObject.SetActive(false);
                if (jiantouright != null && jiantouright.activeSelf)
                {
                    jiantouright.SetActive(false);
                }
            }
        }
    }

    void StartNewGuide(Direction dir)
    {
        switch (dir)
        {
            case Direction.Left:
                transform.position = new Vector3(left.position.x, transform.position.y, transform.position.z);
                StartCoroutine(WaitToOpenBox());
                break;
            case Direction.Right:
                transform.position = new Vector3(right.position.x, transform.position.y, transform.position.z);
                if (jiantouleft != null)
                {
                    jiantouleft.SetActive(true);
                }
                transform.GetChild(0).gameObject.SetActive(true);
                break;
        }
    }
    IEnumerator WaitToOpenBox()
    {
        // WaitForSeconds counts scaled time, so while a tutorial pause holds timeScale at 0 the
        // collider stays off until play resumes.
        yield return new WaitForSeconds(0.5f);
        box.enabled = true;
        transform.GetChild(0).gameObject.SetActive(true);
        if (jiantouright != null)
        {
            jiantouright.SetActive(true);
        }
    }

}
