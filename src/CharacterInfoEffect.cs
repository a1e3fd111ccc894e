/*
 * Sets the head sprite to the current actor's icon when the object starts.
 */
using UnityEngine;

/// <summary>
/// 界面上的主角信息（NGUI）：sprites 为其下的各个 UISprite，sprites[13] 是主角头像，开始时设为当前侠客（Actor 表）的头像。
/// 它的父物体是头像面板。
/// </summary>
public class CharacterInfoEffect : MonoBehaviour
{
    public UISprite[] sprites;

    private static CharacterInfoEffect instance;

    public static CharacterInfoEffect GetInstance()
    {
        if (!instance)
        {
            instance = FindObjectOfType(typeof(CharacterInfoEffect)) as CharacterInfoEffect;
        }
        return instance;
    }

    void Awake()
    {
        instance = this;
        if (sprites == null || sprites.Length == 0)
        {
            // This also collects sprites in inactive children, in hierarchy order, so index 13
            // depends on the order of the children.
            sprites = GetComponentsInChildren<UISprite>(true);
        }
    }

    void Start()
    {
        gamedef.ActorDefine actor = ActorConfigHelper.Instance.Get((uint)LocalMode.Instance.playerInfo.Actor);
        // An actor ID that is missing from the table leaves the sprite as it was.
        if (actor != null)
        {
            sprites[13].spriteName = actor.HeadIcon;
        }
    }
}
