/*
 * Runs the new-player tutorial. While enabled it listens to GlobalEvent.NewGuideCallback. Each
 * callback advances LocalMode.Instance.NewGuideID by one and loads that step's NewGuideDefine. For
 * attack, jump and skill steps, the button is placed at screenMid and Update slides it back to its
 * origin before SetGuide runs. SetGuide pauses scaled time and either shows a dialogue box that
 * any touch closes, or lifts the step's button into this panel under the hand and wraps its next
 * press or click so that use restores the button, resumes time and applies step-specific effects.
 * historyParent and depth describe a single lifted button, so lifting a second one before the
 * first is restored overwrites them.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using gamedef;

/// <summary>  
/// Guide Controller for the guidence of the New player, this class is the Controller
/// To Control the GuidePanel for guiding the player to learn to control the game.
/// </summary>  
public class NewGuideControllerNGUI :BaseSingleton<NewGuideControllerNGUI>
{
    /// <summary>
    /// Child objects found by name in Awake. background is the centred dialogue box used for UIPos
    /// 4, and left, right, leftDown and rightDown are the corner hint boxes for UIPos 0 to 3.
    /// </summary>
    private GameObject background;
    private GameObject left;
    private GameObject right;
    private GameObject leftDown;
    private GameObject rightDown;
    /// <summary>
    /// bg is the backdrop shown for the whole of an active step; bgTrans is shown only while a
    /// button slides back to its origin.
    /// </summary>
    private GameObject bg;
    private GameObject bgTrans;
	private UILabel dialogue;  // the GuidePanel's dialogue label GuidePanel的对话
    /// <summary>
    /// Labels inside the corner boxes; SetGuide writes def.Desc into the one that matches
    /// def.UIPos.
    /// </summary>
    private UILabel leftGuide;
    private UILabel rightGuide;
    private UILabel leftDownGuide;
    private UILabel rightDownGuide;
    private UILabel desc;
	/// <summary>
	/// Set by SetGuide for battle steps that have no target button, and cleared by Update on the
	/// first touch or click.
	/// </summary>
	private bool isAnyScreen; //Condition for the screen Touch :屏幕是否触发，产生点击后
    /// <summary>
    /// Written together with depth whenever a button is lifted, by SetGuide or by the attack, jump
    /// and skill branches of NewGuideCallback; the reset methods and Update read both back.
    /// </summary>
    private Transform historyParent; //Store the history Parent of the game object :存储游戏对象的历史父物体
    /// <summary>
    /// Holds the depth given to the lifted sprite (25), which is written back when the button is
    /// returned to historyParent.
    /// </summary>
    private int depth;
    private UIEventListener.VoidDelegate buttonEvent;

    private GameObject hand; //the hand of the New player for touch.

    /// <summary>
    /// Overlay that is shown only while NewGuideID is below 11. Awake looks it up again by name, so
    /// the object found there replaces the inspector value.
    /// </summary>
    public GameObject mengban;
    /// <summary>  
    /// Pull the buttons away From their orgin position, when the touching guide begin.
    /// </summary>  
    public Transform attack;

    public Transform jump;
    public Transform skill;
    /// <summary>
    /// SetButtonBox disables the colliders of moveLeft, moveRight and attack for steps 25 to 27,
    /// and ReSetButtonState turns them back on at the start of every SetGuide.
    /// </summary>
    public Transform moveLeft;
    public Transform moveRight;
    /// <summary>
    /// NewGuideCallback shows these for PressUp and PressDown steps, and closing step 38 or 39
    /// hides them again.
    /// </summary>
    public Transform up;
    public Transform down;
    /// <summary>  
    /// Orgin of the buttons and the orgin point to reach.
    /// </summary>  
    private Vector3 atkOrgin;
    /// <summary>
    /// Recorded in Awake before the buttons are parked off their slots; Update slides each button
    /// back to these points.
    /// </summary>
    private Vector3 jumpOrgin;
    private Vector3 skillOrgin;

    /// <summary>  
    /// Some Guide who have the background image should drag to the screen's mid point.
    /// So we need the middle position.
    /// </summary>  
    public Transform screenMid;   //the mid point of the game's screen
    /// <summary>
    /// NewGuideCallback sets its sprite to def.Icon for every step whose IsGuide is false.
    /// </summary>
    private UISprite headIcon;  //lvbu's face icon in the MainScreen

    /// <summary>
    /// NewGuideCallback sets these flags. Update clears a flag once its button reaches its origin
    /// and then calls SetGuide.
    /// </summary>
    private bool moveAtk;  //begin move the attack icon 
    private bool moveJump;  //similar
    private bool moveSkill; //similar
    /// <summary>
    /// The step definition held during a slide, so that Update can pass it to SetGuide when the
    /// slide ends.
    /// </summary>
    private NewGuideDefine newGuideDef;
    /// <summary>
    /// Delay counter for MoveToOrgin; it is reset to 0 when a slide starts and grows by 0.02 on
    /// each call.
    /// </summary>
    float calTime;
    private GameObject halfLeft;
    private GameObject halfRight;

    private void Awake()
    {
        bg = transform.FindChild("Bg").gameObject;
        bgTrans = transform.FindChild("BgTransport").gameObject;
        hand = transform.FindChild("Handle").gameObject;
        background = UITools.RecursiveSearch(transform, "Active").gameObject;
        headIcon = UITools.RecursiveSearch(background.transform, "Icon").GetComponent<UISprite>();
        left = UITools.RecursiveSearch(transform, "ActiveLeft").gameObject;
        right = UITools.RecursiveSearch(transform, "ActiveRight").gameObject;
        leftDown = UITools.RecursiveSearch(transform, "ActiveLeftDown").gameObject;
        rightDown = UITools.RecursiveSearch(transform, "ActiveRightDown").gameObject;
        left.SetActive(false);
        right.SetActive(false);
        leftDown.SetActive(false);
        rightDown.SetActive(false);
        dialogue = UITools.RecursiveSearch(background.transform, "Text").GetComponent<UILabel>();
        leftGuide = UITools.RecursiveSearch(left.transform, "Label").GetComponent<UILabel>();
        rightGuide = UITools.RecursiveSearch(right.transform, "Label").GetComponent<UILabel>();
        leftDownGuide = UITools.RecursiveSearch(leftDown.transform, "Label").GetComponent<UILabel>();
        rightDownGuide = UITools.RecursiveSearch(rightDown.transform, "Label").GetComponent<UILabel>();
        hand.SetActive(false);
        mengban = UITools.RecursiveSearch(transform, "MengBan").gameObject;
        // The origins are always recorded when the buttons are assigned. While NewGuideID is below
        // 15, all three buttons are then parked at world (0, -500, 0) until NewGuideCallback or
        // Update returns each one to its origin.
        if (attack != null) atkOrgin = attack.position;
        if (jump != null) jumpOrgin = jump.position;
        if (skill != null) skillOrgin = skill.position;
        if (LocalMode.Instance.NewGuideID < 15 && attack != null && jump != null && skill != null)
        {
            atkOrgin = attack.position;
            jumpOrgin = jump.position;
            skillOrgin = skill.position;
            attack.position = new Vector3(0, -500, 0);
            jump.position = new Vector3(0, -500, 0);
            skill.position = new Vector3(0, -500, 0);
        }
        if (LocalMode.Instance.NewGuideID < 11 && mengban != null)
        {
            mengban.SetActive(true);
        }
        else
        {
            mengban.SetActive(false);
        }
        // halfScreen is looked up under the button's parent; when both buttons are assigned, the
        // jump lookup is the one that is kept.
        if (attack != null)
        {
            halfLeft = attack.transform.parent.FindChild("halfScreen").gameObject;
        }
        if (jump != null)
        {
            halfLeft = jump.transform.parent.FindChild("halfScreen").gameObject;
        }

    }
    /// <summary>
    /// Paired with the removal in OnDisable, so a disabled controller receives no step events.
    /// </summary>
    private void OnEnable()
    {
        GlobalEvent.NewGuideCallback += NewGuideCallback;
    }
    private void Start()
    {
        // At step 12 or earlier the TuDou knight is loaded in advance; GetTryCharacter switches to
        // it when step 12 is closed.
        if (LocalMode.Instance.NewGuideID <= 12)
        {
            CustomizationController.Instance.LoadKnight(LocalMode.ActorType.TuDou.ToString());
        }
    }
    private void OnDisable()
    {
        GlobalEvent.NewGuideCallback -= NewGuideCallback;
    }
    /// <summary>
    /// Shows one step. It finds def.UIName in the scene, logging and returning if it is missing,
    /// then marks the guide active, unlocks the movement and attack colliders, pauses time and
    /// shows the backdrop. Steps with IsBattle false get only this. Battle steps without IsGuide
    /// show a dialogue box and arm isAnyScreen. Guide steps lift def.UIButton into this panel and
    /// hook its next use.
    /// </summary>
    void SetGuide(NewGuideDefine def)
    {
        var panelObject = GameObject.Find(def.UIName);
        if (panelObject == null)
        {
            Logger.Error("NotFind" + def.UIName + "InThisGame!!");
            return;
        }
        var panel = panelObject.transform;
        LocalMode.Instance.IsGuide = true;
        ReSetButtonState();
        // Freezes scaled-time gameplay until the step closes. The hand tween in NewGuideHandle
        // runs on unscaled time, so it keeps moving during the pause.
        Time.timeScale = 0;
        bg.SetActive(true);
        if (mengban != null)
        {
            mengban.SetActive(false);
        }
        if (def.IsBattle)
        {
            if (!def.IsGuide)
            {

                SetNewGuideWindow(def.UIPos);
                dialogue.text = def.Desc;

                hand.SetActive(false);
                isAnyScreen = true;

            }
            else
            {
                Transform button = null;
                // For the Grid target, its third child (index 2) is lifted and gets its own
                // UIPanel at depth 55. ReSetButtonDelegateEvent later destroys that panel and puts
                // the child back at sibling index 2.
                if(def.UIButton=="Grid")
                {
                    button = UITools.RecursiveSearch(panel, def.UIButton);
                    button = button.GetChild(2);
                    NGUITools.AddMissingComponent<UIPanel>(button.gameObject).depth = 55;
                }
                else
                {
                    button = UITools.RecursiveSearch(panel, def.UIButton);
                    // For other targets, z is flattened to 0, the sprite depth is set to 25 and
                    // recorded, and the button is moved to the end of its siblings.
                    button.localPosition = new Vector3(button.localPosition.x, button.localPosition.y, 0);
                    button.GetComponent<UISprite>().depth = 25;
                    depth = button.GetComponent<UISprite>().depth;
                    button.SetAsLastSibling();
                }
                // Kept inactive while it is reparented and its handlers are hooked; it is
                // activated again at the end of this branch.
                button.gameObject.SetActive(false);
                // Recorded before SetParent, so the reset methods can return the button to where
                // it came from.
                historyParent = button.parent;

                button.SetParent(transform);
                UITools.AddChild(hand, button, 1f);
                hand.SetActive(true);

                // The hand's ring sprite is set to depth 29.
                UISprite  circle = ((hand.GetComponent<NewGuideHandle>()).hand).GetComponent<UISprite>();
                circle.depth = 29;

                SetNewGuideWindow(def.UIPos);

                // The hint box is placed at a small world offset from the button. For example,
                // UIPos 0 puts the left box 0.1 to the right and 0.4 above, and UIPos 2 or 3 puts
                // it 0.2 below. UIPos 4 only uses the centred box that SetNewGuideWindow has
                // already shown.
                switch (def.UIPos)
                {
                    case 0:
                        left.transform.position = button.transform.position + new Vector3(0.1f, 0.4f, 0);
                        leftGuide.text = def.Desc;
                        break;
                    case 1:
                        right.transform.position = button.transform.position + new Vector3(-0.1f, 0.4f, 0);
                        rightGuide.text = def.Desc;
                        break;
                    case 2:
                        leftDown.transform.position = button.transform.position + new Vector3(0.1f, -0.2f, 0);
                        leftDownGuide.text = def.Desc;
                        break;
                    case 3:
                        rightDown.transform.position = button.transform.position + new Vector3(-0.1f, -0.2f, 0);
                        rightDownGuide.text = def.Desc;
                        break;
                    case 4:
                        break;
                }
                // For step 29, OpenErrorBox resumes time and enables the button's collider after
                // 0.5 s.
                if (def.ID == 29)
                {
                    Debug.LogError(3232);
                    StartCoroutine(OpenErrorBox(button));
                }
                var trigger = button.GetComponent<UIEventTrigger>();
                if (trigger != null)
                {
                    // Buttons with a UIEventTrigger are reset on the next press only; the callback
                    // removes itself after it runs.
                    EventDelegate.Add(trigger.onPress, () => ReSetButtonEvent(button), true);
                }
                else
                {
                    // temp captures the existing click handler. The wrapper puts temp back first
                    // and then lets ReSetButtonDelegateEvent restore the button and forward this
                    // click to temp, so later clicks go straight to the original handler.
                    var temp = UIEventListener.Get(button.gameObject).onClick;
                    UIEventListener.Get(button.gameObject).onClick = (go1) =>
                    {
                        UIEventListener.Get(button.gameObject).onClick = temp;
                        ReSetButtonDelegateEvent(button, temp, go1);
                    };
                }
               button.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Activates exactly one of the five boxes for UIPos 0 to 4; for example, 2 shows only
    /// leftDown. Any other value leaves the boxes as they are.
    /// </summary>
    void SetNewGuideWindow(int uiPos)
    {
        switch (uiPos)
        {
            case 0:
                background.SetActive(false);
                left.SetActive(true);
                rightDown.SetActive(false);
                
                right.SetActive(false);
                leftDown.SetActive(false);
                
                break;
            case 1:
                background.SetActive(false);
                left.SetActive(false);
                rightDown.SetActive(false);

                right.SetActive(true);
                leftDown.SetActive(false);

                break;
            case 2:
                background.SetActive(false);
                left.SetActive(false);
                rightDown.SetActive(false);

                right.SetActive(false);
                leftDown.SetActive(true);

                break;
            case 3:
                background.SetActive(false);
                left.SetActive(false);
                rightDown.SetActive(true);

                right.SetActive(false);
                leftDown.SetActive(false);
                break;
            case 4:
                background.SetActive(true);
                left.SetActive(false);
                rightDown.SetActive(false);

                right.SetActive(false);
                leftDown.SetActive(false);

               break;
        }
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so timeScale is set back to 1 first; otherwise the wait
    /// would never end while the step is paused.
    /// </summary>
    IEnumerator OpenErrorBox(Transform t)
    {
        if (Time.timeScale == 0)
        {
            Time.timeScale = 1;
        }
        yield return new WaitForSeconds(0.5f);
        t.GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// Undoes the collider locks applied by SetButtonBox, skipping any button that is not assigned.
    /// </summary>
    void ReSetButtonState()
    {
        if (attack != null)
            attack.GetComponent<BoxCollider>().enabled = true;
        if (moveLeft != null)
            moveLeft.GetComponent<BoxCollider>().enabled = true;
        if (moveRight != null)
            moveRight.GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Runs on the first click of a lifted button. Sprite buttons get their depth back and this
    /// panel moves last among its siblings; Grid children lose the added UIPanel and return to
    /// index 2. It then forwards the click, hides the step UI, resumes time, applies the effects
    /// for steps 38, 39 and 10, applies the locks for the current step and clears IsGuide.
    /// </summary>
    void ReSetButtonDelegateEvent(Transform button, UIEventListener.VoidDelegate temp, GameObject go1)
    {

        button.gameObject.SetActive(false);
        button.SetParent(historyParent);
        UISprite bc=button.GetComponent<UISprite>();
        if(bc!=null)
        {
            bc.depth = depth;
            transform.SetAsLastSibling();
        }
        else
        {
            Destroy(button.GetComponent<UIPanel>());
            button.SetSiblingIndex(2);
        }
        if (temp != null)
        {
            // The original handler runs after the button is back under its old parent.
            temp(go1);
        }
        button.gameObject.SetActive(true);

        background.gameObject.SetActive(false);
        left.SetActive(false);
        right.SetActive(false);
        leftDown.SetActive(false);
        rightDown.SetActive(false);
        // Child 0 is activated at the start of every NewGuideCallback and hidden again here.
        transform.GetChild(0).gameObject.SetActive(false);
        hand.SetActive(false);
        bg.SetActive(false);
        Time.timeScale = 1;
        if (LocalMode.Instance.NewGuideID == 29)
        {
            LocalMode.Instance.NewGuideID++;
            LocalMode.Instance.NewGuideID--;

        }
        if (LocalMode.Instance.NewGuideID == 38)
        {
            up.gameObject.SetActive(false);

        }
        if (LocalMode.Instance.NewGuideID == 39)
        {
            down.gameObject.SetActive(false);

        }
        // Closing step 10 refills the character's boost energy to its maximum.
        if (LocalMode.Instance.NewGuideID == 10)
        {
            var boost = MainCharacter.GetInstance().BoostController;
            boost.ChangeEnergy(boost.maxEnergy);
        }

        // Runs after the UI is cleared, so the collider locks for steps 25 to 27 are applied once
        // the step closes.
        SetButtonBox();
        LocalMode.Instance.IsGuide = false;

    }
    /// <summary>
    /// The one-shot onPress counterpart of ReSetButtonDelegateEvent. It requires a UISprite on the
    /// button. It also re-shows the overlay below step 11 and, for steps 24 and 26, sets
    /// TownController's rightBool or leftBool.
    /// </summary>
    void ReSetButtonEvent(Transform button)
    {

        button.gameObject.SetActive(false);
        button.SetParent(historyParent);
        button.GetComponent<UISprite>().depth = depth;
        transform.SetAsLastSibling();
        background.gameObject.SetActive(false);
        left.SetActive(false);
        right.SetActive(false);
        leftDown.SetActive(false);
        rightDown.SetActive(false);
        transform.GetChild(0).gameObject.SetActive(false);
        button.gameObject.SetActive(true);
        hand.gameObject.SetActive(false);
        bg.SetActive(false);
        Time.timeScale = 1;
        if (LocalMode.Instance.NewGuideID == 29)
        {
            LocalMode.Instance.NewGuideID++;
            LocalMode.Instance.NewGuideID--;

        }
        if (LocalMode.Instance.NewGuideID == 38)
        {
            up.gameObject.SetActive(false);

        }
        if (LocalMode.Instance.NewGuideID == 39)
        {
            down.gameObject.SetActive(false);

        }
        // SetGuide hides the overlay, so it is shown again here while the tutorial is before step
        // 11.
        if (LocalMode.Instance.NewGuideID < 11 && mengban != null)
        {
            mengban.SetActive(true);
        }
        if (LocalMode.Instance.NewGuideID == 10)
        {
            var boost = MainCharacter.GetInstance().BoostController;
            boost.ChangeEnergy(boost.maxEnergy);
        }
        if (LocalMode.Instance.NewGuideID == 24 && BaseSingleton<TownController>.Instance != null)
        {
            (BaseSingleton<TownController>.Instance).rightBool = true;

        }
        if (LocalMode.Instance.NewGuideID == 26 && BaseSingleton<TownController>.Instance != null)
        {
            (BaseSingleton<TownController>.Instance).leftBool = true;
        }
        SetButtonBox();
        LocalMode.Instance.IsGuide = false;
    }

    /// <summary>
    /// Locks controls for the current step: 25 disables moveLeft and attack and shows the hand, 26
    /// disables moveLeft, moveRight and attack, and 27 disables moveRight and attack and shows the
    /// hand. Other steps change nothing.
    /// </summary>
    void SetButtonBox()
    {
        switch (LocalMode.Instance.NewGuideID)
        {
            case 25:
                moveLeft.GetComponent<BoxCollider>().enabled = false;
                attack.GetComponent<BoxCollider>().enabled = false;
                hand.SetActive(true);
                break;
            case 26:
                moveLeft.GetComponent<BoxCollider>().enabled = false;
                moveRight.GetComponent<BoxCollider>().enabled = false;
                attack.GetComponent<BoxCollider>().enabled = false;
                break;
            case 27:
                moveRight.GetComponent<BoxCollider>().enabled = false;
                attack.GetComponent<BoxCollider>().enabled = false;
                hand.SetActive(true);
                break;
        }
    }
    /// <summary>
    /// The type argument is not read. Each call moves to the next step by number. AttackButton is
    /// animated only at step 3 and JumpButton only at step 4; at other steps those buttons snap to
    /// their origins and fall through to SetGuide. SkillButton is always animated.
    /// </summary>
    void NewGuideCallback(NewGuideTrigger.NewGuideType type)
    {
        transform.GetChild(0).gameObject.SetActive(true);
        LocalMode.Instance.NewGuideID++;
        NewGuideDefine def = NewGuideConfigHelper.Instance.Get(LocalMode.Instance.NewGuideID);
        if (!def.IsGuide)
        {
            headIcon.spriteName = def.Icon;
        }
        if (def.UIButton == "AttackButton" && attack != null && screenMid != null)
        {
            if (LocalMode.Instance.NewGuideID == 3)
            {
                attack.GetComponent<UISprite>().depth = 25;
                depth = attack.GetComponent<UISprite>().depth;
                historyParent = attack.parent;
                attack.SetParent(transform);
                bg.SetActive(true);
                bgTrans.SetActive(true);
                attack.gameObject.SetActive(false);
                attack.gameObject.SetActive(true);
                // Starts the slide from screen centre; the early return leaves the call to
                // SetGuide to Update once the slide ends.
                attack.position = screenMid.position;
                moveAtk = true;
                calTime = 0;
                newGuideDef = def;
                // Update still runs while timeScale is 0, and MoveToOrgin counts calls rather than
                // deltaTime, so the slide proceeds during the pause.
                Time.timeScale = 0f;
                return;
            }
            else
            {
                attack.position = atkOrgin;
            }
        }
        else if (def.UIButton == "JumpButton" && jump != null && screenMid != null)
        {
            if (LocalMode.Instance.NewGuideID == 4)
            {
                jump.GetComponent<UISprite>().depth = 25;
                depth = jump.GetComponent<UISprite>().depth;
                historyParent = jump.parent;
                jump.SetParent(transform);
                jump.gameObject.SetActive(false);
                jump.gameObject.SetActive(true);
                bg.SetActive(true);
                bgTrans.SetActive(true);
                jump.position = screenMid.position;
                moveJump = true;
                newGuideDef = def;
                calTime = 0;
                Time.timeScale = 0f;
                return;
            }
            else
            {
                jump.position = jumpOrgin;
            }
        }
        else if (def.UIButton == "SkillButton" && skill != null && screenMid != null)
        {
            skill.GetComponent<UISprite>().depth = 25;
            depth = skill.GetComponent<UISprite>().depth;
            historyParent = skill.parent;
            skill.SetParent(transform);
            skill.gameObject.SetActive(false);
            skill.gameObject.SetActive(true);
            bg.SetActive(true);
            bgTrans.SetActive(true);
            skill.position = screenMid.position;
            moveSkill = true;
            newGuideDef = def;
            calTime = 0;
            Time.timeScale = 0f;
            return;
        }
        // The up and down buttons are made visible before SetGuide lifts the target button.
        if (def.UIButton == "PressUp" && up != null)
        {
            up.gameObject.SetActive(true);

        }
        if (def.UIButton == "PressDown" && down != null)
        {
            down.gameObject.SetActive(true);
        }
        SetGuide(def);
    }

    /// <summary>
    /// Waits about 30 calls (0.02 per call until calTime reaches 0.6), then moves 0.08 world units
    /// per call. For example, a button 4 units away arrives about 50 calls after the delay ends.
    /// The speed depends on frame rate and not on timeScale.
    /// </summary>
    void MoveToOrgin(Transform pos, Vector3 orgin, float time)
    {
        calTime += 0.02f;
        if (calTime < time)
            return;
        pos.position = Vector3.MoveTowards(pos.position, orgin, 0.08f);
    }

    void Update()
    {
        if (moveAtk)
        {
            MoveToOrgin(attack, atkOrgin,0.6f);
            // Exact equality works because Vector3.MoveTowards returns the target itself once the
            // remaining distance is within the step.
            if (attack.position == atkOrgin)
            {
                moveAtk = false;
                bgTrans.SetActive(false);

                // The button is returned to its parent and depth before SetGuide, which may lift
                // it again as the step's target.
                attack.SetParent(historyParent);
                attack.GetComponent<UISprite>().depth = depth;
              SetGuide(newGuideDef);
            }
        }
        if (moveJump)
        {
            MoveToOrgin(jump, jumpOrgin, 0.6f);
            if (jump.position == jumpOrgin)
            {
                moveJump = false;
                bgTrans.SetActive(false);
         
                jump.SetParent(historyParent);
                jump.GetComponent<UISprite>().depth = depth;
                SetGuide(newGuideDef);
            }
        }
        if (moveSkill)
        {
            MoveToOrgin(skill, skillOrgin, 0.6f);
            if (skill.position == skillOrgin)
            {
                moveSkill = false;
                bgTrans.SetActive(false);
                skill.SetParent(historyParent);
                skill.GetComponent<UISprite>().depth = depth;
                SetGuide(newGuideDef);
            }
        }
        if (isAnyScreen)
        {
            // GetTouch(0) throws when there are no touches, so it is only read when a touch exists;
            // a mouse click also closes the step.
            if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) || Input.GetMouseButtonDown(0))
            {
                isAnyScreen = false;
                // The current step is read again: dialogue steps are closed here, and guide steps
                // go on to SetGuide to lift their button.
                NewGuideDefine def = NewGuideConfigHelper.Instance.Get(LocalMode.Instance.NewGuideID);
                if (!def.IsGuide)
                {
                    bg.SetActive(false);
                    background.SetActive(false);
                    left.SetActive(false);
                    right.SetActive(false);
                    hand.SetActive(false);
                    Time.timeScale = 1;
                    // A nonzero LinkID other than 4 chains on by dispatching the callback again,
                    // which advances NewGuideID by one and shows that step.
                    if (def.LinkID != 0&&def.LinkID!=4)
                    {
                        NewGuideDefine linkDef = NewGuideConfigHelper.Instance.Get(def.LinkID);
                        GlobalEvent.DispatchNewGuideCallback(NewGuideTrigger.NewGuideType.Attack);
                    }
                    if (LocalMode.Instance.NewGuideID == 13 || LocalMode.Instance.NewGuideID == 40||LocalMode.Instance.NewGuideID==34)
                    {
                        // The step number is saved under the "NewGuide" key when step 13, 34 or 40
                        // closes.
                        BaseSingleton<SaveDataManager>.Instance.Save<int>((int)(LocalMode.Instance.NewGuideID), "NewGuide");
                    }
                    LocalMode.Instance.IsGuide = false;
                    if (LocalMode.Instance.NewGuideID == 12)
                    {
                        GetTryCharacter();
                    }
                    // Closing step 34 starts the defence mode and shows the defence controller's
                    // Hand child.
                    if (LocalMode.Instance.NewGuideID == 34)
                    {
                        DenfenceConfig.instance.isStart = true;
                        (BaseSingleton<DefenceSelfController>.Instance).transform.FindChild("Hand").gameObject.SetActive(true);
                    }
                }
                else
                {
                    SetGuide(def);
                }
            }
        }
    }

    /// <summary>
    /// Gives the trial character when step 12 closes. It switches to the TuDou knight with weapon
    /// "50005" and its skill, sets the head icon from actor 1005, adds 10000 to the countdown's
    /// maximum and current value, adds 1000 Def and 2000 ATK, and sets weapon attack to 60. It then
    /// marks the knight type, reloads skill resources, fills boost energy and resumes time.
    /// </summary>
    void GetTryCharacter()
    {
        CustomizationController.Instance.ChangeKnight(LocalMode.ActorType.TuDou.ToString());
        CharacterInfoEffect.GetInstance().sprites[13].spriteName = ActorConfigHelper.Instance.Get(1005).HeadIcon;
        CustomizationController.Instance.ChangeWeapon("50005");
        CustomizationController.Instance.ChangeSkill(LocalMode.ActorType.TuDou.ToString() + "Skill");

        MainCharacter.GetInstance().CountdownController.maxTime += 10000;
        MainCharacter.GetInstance().CountdownController.countdown += 10000;
        LocalMode.Instance.playerInfo.Def += 1000;
        LocalMode.Instance.playerInfo.ATK += 2000;
        GameConfig.GetInstance().WeaponAttack = 60;
        MainCharacter.GetInstance().customizationController.CurrentKnightCustomization.knightType = Knight.KnightType.Lvbu;
        SkillResourceSwitcher.instance.InitResource();
        var boost = MainCharacter.GetInstance().BoostController;
        boost.ChangeEnergy(boost.maxEnergy);
        	
		Time.timeScale=1;
    }
}
