using UnityEngine;
/// <summary>  
/// New guide trigger. 
/// When player enter the box collider ,this class will be callback
/// </summary>  
public class NewGuideTrigger : MonoBehaviour
{
    public enum NewGuideType
    {
        Jump,
        Attack,
        Skill,
		NoDo,//character can't do anything :攻防一体 etc
    }
	public GameObject trigger;
    public NewGuideType type;
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            if (!PlayerPrefs.HasKey("NewGuide"))
            {
                GlobalEvent.DispatchNewGuideCallback(type);
				LocalMode.Instance.IsGuide=true;

            }
        }
        if (other.tag == "Player" && PlayerPrefs.HasKey("NewGuide"))
        {
            if (LocalMode.Instance.NewGuideID == 25 || LocalMode.Instance.NewGuideID == 27)
            {
                this.gameObject.SetActive(false);
                GlobalEvent.DispatchNewGuideCallback(type);
            }
        }

    }
}
