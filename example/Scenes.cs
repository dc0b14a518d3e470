/*
 * Builds the game's scenes and prefabs in code for the host. Register maps each scene name to a
 * builder method, which the host runs when SceneManager loads that scene. Prefabs are recipes that
 * run again for each copy made. Obj and Add create objects and components, and Add's callback sets
 * inspector values. Boot creates the managers, the HUD and the music, and fills the static widget
 * fields that Program's status line reads.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The game's scenes and prefabs, built as their scene files would build them: objects, components,
/// inspector values, and sprites and clips as blank named placeholders.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Set by MainMenu; Program prints its CurrentSelection while there is no player.
    /// </summary>
    public static MainMenuSelection menu;
    /// <summary>
    /// The nine digit images that Boot hands to NumericalDisplay; Program joins the sprite names of
    /// the active ones to show HP.
    /// </summary>
    public static Image[] hpDigits;
    public static BarScript manaBar;
    public static Text gold, armor, attack, spell;

    /// <summary>
    /// The parent is set before the position, so x and y place the object in world space whatever
    /// its parent is.
    /// </summary>
    public static GameObject Obj(string name, float x = 0, float y = 0, Transform parent = null, string tag = "Untagged")
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.transform.parent = parent;
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>
    /// The callback runs straight after AddComponent, in place of values a scene file would store.
    /// Returning the component lets calls nest, as in the menu's image list.
    /// </summary>
    public static T Add<T>(GameObject go, Action<T> inspector = null) where T : Component, new()
    {
        T c = go.AddComponent<T>();
        inspector?.Invoke(c);
        return c;
    }

    /// <summary>
    /// A square collider with sides of length size: triggers for pickups and zones, solid for the
    /// player and the skeleton.
    /// </summary>
    static BoxCollider2D Box(GameObject go, float size, bool trigger) => Add<BoxCollider2D>(go, b => { b.size = new Vector2(size, size); b.isTrigger = trigger; });

    static UnityEvent Event(UnityAction call)
    {
        UnityEvent e = new UnityEvent();
        e.AddListener(call);
        return e;
    }

    // A sound effect: plays its clip on start and removes itself.
    static GameObject Sfx(string clip) => Host.Prefab(clip, go =>
    {
        Add<AudioSource>(go);
        Add<RandomAudioOnStartUtiltiy>(go, r => r.randomizedAudio.Add(new AudioClip { name = clip }));
        Add<SelfDestruct>(go);
    });

    /// <summary>
    /// Floating text that pickups place under the world HUD; TextMovementM2 raises it and
    /// SelfDestruct removes it with a timer of 1.5.
    /// </summary>
    static readonly GameObject notificationPf = Host.Prefab("Notification", go =>
    {
        Add<Text>(go);
        Add<TextMovementM2>(go);
        Add<SelfDestruct>(go, s => s.timer = 1.5f);
    });

    static readonly GameObject goldPf = Host.Prefab("GoldPickup", go =>
    {
        Box(go, 4, true);
        // Sfx runs inside the recipe, so each gold copy builds its own Coin prefab. value and
        // alertText are separate fields, so changing one leaves the other as it is.
        Add<GoldPickup>(go, g => { g.value = 25; g.alertText = "+25 gold"; g.pickupSfxPf = Sfx("Coin"); g.notificationTxtPf = notificationPf; });
    });

    static readonly GameObject playerPf = Host.Prefab("Player", go =>
    {
        go.tag = "Player";
        Add<PlayerInput>(go);
        // Overrides PlayerStatistics' defaults of 0 armor and 60 mana, so the player starts with
        // 45 of its 60 mana.
        Add<PlayerStatistics>(go, s => { s.armor = 5; s.currentMana = 45; });
        Add<PlayerInventory>(go);
        Add<CombatController>(go);
        Add<PlayerLevelTransitionHandler>(go);
        Add<Rigidbody2D>(go, r => r.drag = 5);
        Box(go, 2, false);
    });

    /// <summary>
    /// Must run before the first LoadScene: the host looks the scene name up in this table, and an
    /// unregistered name throws KeyNotFoundException.
    /// </summary>
    public static void Register()
    {
        Host.AddScene("MainMenu", MainMenu);
        Host.AddScene("Boot", Boot);
        Host.AddScene("Town", Town);
        Host.AddScene("Dungeon", Dungeon);
    }

    static void MainMenu()
    {
        GameObject go = Obj("Menu");
        menu = Add<MainMenuSelection>(go, m =>
        {
            m.nextSelectionSfx = Sfx("MenuTick");
            // List order pairs images with selections. Index 0 is Start, which loads Boot, as
            // Program's status line assumes; index 1 is Quit.
            m.imageList.Add(Add<Image>(Obj("Start", 0, 0, go.transform)));
            m.imageList.Add(Add<Image>(Obj("Quit", 0, -1, go.transform)));
            m.selections.Add(Event(() => SceneManager.LoadScene("Boot")));
            m.selections.Add(Event(Application.Quit));
        });
    }

    static void Boot()
    {
        CameraManager cams = Add<CameraManager>(Obj("CameraManager"));
        GameObject cam = Obj("MainCamera", 0, 0, cams.transform);
        Add<Camera>(cam);
        cams.VChelper = Add<MainCameraHelper>(cam);
        Add<GameManager>(Obj("GameManager"), g =>
        {
            g.playerPrefab = playerPf;
            g.FirstLevel = "Town";
            g.camManager = cams;
            g.pauseSfxPf = Sfx("Pause");
            g.unPauseSfxPf = Sfx("Unpause");
        });
        // Boot also gets its own LevelManager and LightManager, with the Title clip as its music.
        Level("Title");

        GameObject gui = Obj("GUIManager");
        Add<GUIManager>(gui, g =>
        {
            g.combatText = Obj("CombatText", 0, 0, gui.transform);
            g.pausedGUI = Obj("Paused", 0, 0, gui.transform);
            g.dialogueGUI = Obj("Dialogue", 0, 0, gui.transform);
            Add<DialogueWindowData>(g.dialogueGUI, d =>
            {
                d.characterName = Add<Text>(Obj("Name", 0, 0, g.dialogueGUI.transform));
                d.conversation = Add<Text>(Obj("Speech", 0, 0, g.dialogueGUI.transform));
            });
        });

        GameObject hud = Obj("GameWorldHud");
        Add<GameWorldHud>(hud);
        Add<SleepUtility>(hud, s => s.fadePf = Host.Prefab("Fade", go => { Add<Image>(go); Add<SelfDestruct>(go); }));
        Add<FixToResolution>(hud, f => f.rect = Add<RectTransform>(hud));
        GameObject hp = Obj("HP", 0, 0, hud.transform);
        Add<NumericalDisplay>(hp, n =>
        {
            n.myNumbers = new Sprite[11];
            // Sprite layout: indices 0 to 8 are named 1 to 9, index 9 is named 0 and index 10 is
            // named /. For example, i = 9 gives 0 and i = 10 gives /.
            for (int i = 0; i < 11; i++) n.myNumbers[i] = new Sprite { name = i < 9 ? "" + (i + 1) : i == 9 ? "0" : "/" };
            // The same array serves both fields, so Program sees the digits that NumericalDisplay
            // sets.
            n.digitRef9 = hpDigits = new Image[9];
            for (int i = 0; i < 9; i++) n.digitRef9[i] = Add<Image>(Obj("Digit", 0, 0, hp.transform));
        });
        GameObject mana = Obj("ManaBar", 0, 0, hud.transform);
        manaBar = Add<BarScript>(mana, b => b.myRect = Add<RectTransform>(mana));
        gold = HudText<GoldCounterGui>(hud, "Gold");
        armor = HudText<GuiArmorUpdate>(hud, "Armor");
        attack = HudText<GuiAttackUpdate>(hud, "Attack");
        GameObject spellGo = Obj("Spell", 0, 0, hud.transform);
        Add<Image>(spellGo);
        spell = Add<Text>(Obj("SpellName", 0, 0, spellGo.transform));
        Add<SpellDisplay>(spellGo);

        GameObject music = Obj("MusicManager");
        Add<AudioSource>(music);
        Add<MusicManager>(music, m =>
        {
            // Level and boss music is looked up by name in this list. An unknown name makes
            // List.Find return null, so the source gets no clip.
            foreach (string clip in new[] { "Title", "TownPeaceful", "DungeonDark", "Panic" }) m.clips.Add(new AudioClip { name = clip });
        });
    }

    static Text HudText<T>(GameObject hud, string name) where T : Component, new()
    {
        GameObject go = Obj(name, 0, 0, hud.transform);
        Text t = Add<Text>(go);
        Add<T>(go);
        return t;
    }

    // The level's LevelManager and LightManager, with a respawn point at the origin.
    static LevelManager Level(string music, params EntranceData[] entrances)
    {
        LightManager lights = Add<LightManager>(Obj("LightManager", 0, 0, null, "LightManager"), l => l.mainLight = Add<Light>(l.gameObject));
        GameObject go = Obj("LevelManager", 0, 0, null, "LevelManager");
        return Add<LevelManager>(go, l =>
        {
            l.lightManagerRef = lights;
            // The respawn point sits at the origin and is used when the player's entrance name
            // matches no entry in entranceLibrary.
            l.respawnPos = Obj("Respawn", 0, 0, go.transform).transform;
            l.DefaultLevelMusicName = music;
            l.levelData.entranceLibrary.AddRange(entrances);
        });
    }

    static void Town()
    {
        Level("TownPeaceful");
        Instantiate(goldPf, 10, 0);
        // The spell book sits at (0, 10), north of the origin as the Old Man's speech says. Its
        // Spell gets a name and an icon for the spell display.
        Add<InventoryPowerup>(Obj("SpellBook", 0, 10), p =>
        {
            p.newSpell = ScriptableObject.CreateInstance<Spell>();
            p.newSpell.name = "Fireball";
            p.newSpell.icon = new Sprite { name = "FireballIcon" };
            p.onCollectedSfx = Sfx("Collect");
            p.notificationTxtPf = notificationPf;
            Box(p.gameObject, 4, true);
        });
        Add<SmartDialogue>(Obj("OldMan", -10, 0), d =>
        {
            d.characterName = "Old Man";
            d.speech = "The dungeon lies east. Take the spell book north of here.";
            Box(d.gameObject, 4, true);
        });
        GameObject zone = Obj("DarkAlley", 0, -20);
        Add<LightOnOff>(zone);
        Box(zone, 8, true);
        GameObject lamp = Obj("Lamp", 0, -20);
        Add<Light>(lamp);
        Add<LightUtility>(lamp);
        Add<ExitLevelTrigger>(Obj("ExitToDungeon", 30, 0), e =>
        {
            // Leads to the FromTown entrance, which Dungeon defines at (-20, 0); the two names
            // must match.
            e.nextLevelName = "Dungeon";
            e.nextLevelEnterSpotName = "FromTown";
            Box(e.gameObject, 4, true);
        });
    }

    static void Dungeon()
    {
        LevelManager level = Level("DungeonDark", new EntranceData { name = "FromTown", previousLevel = "Town", entranceSpot = Obj("FromTown", -20, 0).transform });
        // PlayerStatistics runs these death events once, the first time the player's health
        // reaches zero.
        level.deathEvents.AddListener(() => Debug.Log("The player has fallen."));

        GameObject enemy = Obj("Skeleton", 10, 0);
        GameObject ai = Obj("AI", 0, 0, enemy.transform);
        Animator aiSm = Add<Animator>(ai);
        // The AI machine switches at one threshold: RangeToObj below 30 seeks and 30 or more
        // idles, so 29.9 seeks and 30 idles.
        aiSm.AddState("Idle", ScriptableObject.CreateInstance<RandomDirectionIdle>()).transitions.Add(("Seek", a => a.GetFloat("RangeToObj") < 30));
        aiSm.AddState("Seek", ScriptableObject.CreateInstance<Seek>()).transitions.Add(("Idle", a => a.GetFloat("RangeToObj") >= 30));
        Animator anim = Add<Animator>(enemy);
        // The attack clip's event hits the player; it starts when the AI sees the player close.
        anim.AddState("Walk").transitions.Add(("Attack", a => aiSm.GetFloat("RangeToObj") < 12 && !aiSm.GetBool("HasHitRecently")));
        // The Walk-to-Attack test above reads the AI machine's parameters, not this animator's.
        AnimatorState attackState = anim.AddState("Attack");
        // Half a second into Attack, the clip event sends DamagePlayer to the skeleton; Walk
        // returns once a full second has passed.
        attackState.events.Add((0.5f, "DamagePlayer"));
        attackState.transitions.Add(("Walk", a => a.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1));
        Add<Rigidbody2D>(enemy);
        Box(enemy, 2, false);
        Add<BaseStatistics>(enemy, s => s.currentHealth = s.maxHealth = 30);
        Add<LootHandler>(enemy, l => l.lootPfs.Add(goldPf));
        // _AiSm must be set here, because NPCInput.Start passes it to each BaseBehaviour found on
        // the AI machine.
        Add<EnemyMeleeAI>(enemy, e => { e.meleeDamage = 5; e._AiSm = aiSm; });

        Add<ActivateBossScript>(Obj("BossZone", 40, 0), b =>
        {
            // Listeners run in the order they were added: stop the level music, start the boss
            // music, then stop the player.
            b.startBossEvents.AddListener(b.StopMusic);
            b.startBossEvents.AddListener(b.StartBossMusic);
            b.startBossEvents.AddListener(b.StopPlayer);
            Box(b.gameObject, 4, true);
        });
    }

    static void Instantiate(GameObject prefab, float x, float y) => UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);
}
