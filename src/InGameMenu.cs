/*
 * Each click toggles the pause: timeScale becomes 0 and the Menu child is shown, then timeScale
 * returns to 1 and the menu is hidden.
 */
using UnityEngine;

/// <summary>
/// 战斗里的暂停菜单按钮（MenuController/InGameMenu）。点一下暂停并显示菜单，再点一下继续。
/// 菜单是子物体 "Menu"。
/// </summary>
public class InGameMenu : MonoBehaviour
{
    private bool isPause;

    public void ClickButton()
    {
        isPause = !isPause;
        Time.timeScale = isPause ? 0 : 1;
        Transform menu = transform.FindChild("Menu");
        if (menu != null)
            menu.gameObject.SetActive(isPause);
    }
}
