/*
 * Offers a trial of an actor named in the game config, pausing the game with Time.timeScale 0
 * until the TryPlay button is clicked. TryPlayCharacter fills the icon, weapon, skill and style
 * labels from the config helpers. GetTryCharacter then switches the player to the TuDou knight
 * with a fixed weapon and skill, raises the countdown, Def and ATK, fills boost energy, hides this
 * panel and sets timeScale back to 1.
 */
using UnityEngine;
using gamedef;

public class TryPlayActor : MonoBehaviour {

    UISprite icon;

    UILabel actorName;
    UILabel wp;
    UILabel skill;
    UILabel sty;

    GameObject tryPlay;
    
    void Awake() {
        icon = UITools.RecursiveSearch(transform, "Icon").GetComponent<UISprite>();
        actorName = UITools.RecursiveSearch(transform, "ActorName").GetComponent<UILabel>();
        wp = UITools.RecursiveSearch(transform, "WeaponName").GetComponent<UILabel>();
        skill = UITools.RecursiveSearch(transform, "SkillName").GetComponent<UILabel>();
        sty = UITools.RecursiveSearch(transform, "Style").GetComponent<UILabel>();
        tryPlay = UITools.RecursiveSearch(transform, "TryPlay").gameObject;
    }

    void Start() {
        TryPlayCharacter();
        UIEventListener.Get(tryPlay).onClick = GetTryCharacter;
        Time.timeScale = 0;
    }

    void TryPlayCharacter() {
        // Uses the first GameConfig entry; its TryPlayActor id drives the actor, weapon and skill
        // lookups.
        gamedef.GameConfigDefine gameconfig = ConfigLoader.Config.GameConfig.Property[0];

        gamedef.ActorDefine actor = ActorConfigHelper.Instance.Get(gameconfig.TryPlayActor);
        gamedef.EquipLevelDefine weapon = EquipLevelConfigHelper.Instance.GetWeaponMax(gameconfig.TryPlayActor);
        gamedef.SkillDefine maxSkill = GetMaxSkill(gameconfig.TryPlayActor);

        icon.spriteName = actor.HeadIcon;
        wp.text = weapon.Name;
        skill.text = maxSkill.Name;
        sty.text = actor.Comment;
    }

    /// <summary>
    /// Maps the five listed actor ids to skill ids. Any other id leaves maxSkillID at 0 for the
    /// lookup.
    /// </summary>
    gamedef.SkillDefine GetMaxSkill( uint actorID ) {
        uint maxSkillID = 0;
        switch (actorID) {
            case 1001:
                maxSkillID = 2031;
                break;
            case 1002:
                maxSkillID = 2024;
                break;
            case 1003:
                maxSkillID = 2017;
                break;
            case 1004:
                maxSkillID = 2010;
                break;
            case 1005:
                maxSkillID = 2003;
                break;
        }
        gamedef.SkillDefine skill = SkillConfigHelper.Instance.Get(maxSkillID);
        return skill;
    }

    void GetTryCharacter(GameObject go) {
        // The knight, head sprite 13, weapon and skill come from fixed values here, not from
        // gameconfig.TryPlayActor.
        BaseSingleton<CustomizationController>.Instance.ChangeKnight(LocalMode.ActorType.TuDou.ToString());
        CharacterInfoEffect.GetInstance().sprites[13].spriteName = ActorConfigHelper.Instance.Get(1005).HeadIcon;
        BaseSingleton<CustomizationController>.Instance.ChangeWeapon("50005");
        BaseSingleton<CustomizationController>.Instance.ChangeSkill(LocalMode.ActorType.TuDou.ToString() + "Skill");
        
        MainCharacter.GetInstance().CountdownController.countdown += 10000;
        LocalMode.Instance.playerInfo.Def += 1000;
        LocalMode.Instance.playerInfo.ATK += 2000;

        MainCharacter.GetInstance().customizationController.CurrentKnightCustomization.knightType = Knight.KnightType.Lvbu;
        SkillResourceSwitcher.instance.InitResource();

        BoostController bc = MainCharacter.GetInstance().BoostController;
        // Sets energy to maxEnergy, so the boost starts full.
        bc.ChangeEnergy(bc.maxEnergy);

        gameObject.SetActive(false);
        // Undoes the pause that Start set.
        Time.timeScale = 1;
    }
}
