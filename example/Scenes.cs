// The scenes that the scripts are made for, laid out in code as Unity would load them: only the
// objects that the scripts look up or that play needs, with inspector values set as a scene sets
// them, blank placeholder sprites and clips named after their fields, and empty arrays where a
// scene leaves a list empty.
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Each builder lays out one scene by calling Make, whose GameObject constructor adds every new
/// object to Host.objects; a builder only creates and wires objects and returns nothing.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Slot i is cast to ItemSelect.MODE in DressUpScene, so this order pairs each name with mode
    /// value i. Each name is also joined into field names such as "D" + slot, "Item" + slot and
    /// slot + "Po", and each of those must exist as a public field or Set throws.
    /// </summary>
    static readonly string[] slots = { "Mu", "Ao", "Quan", "Giay" };

    public static void Register()
    {
        // Registration order is the index that Application.LoadLevel(int) counts by: Intro is 0,
        // Menu 1, Loading 2, Fishing 3 and DressUp 4. Inserting a scene here shifts every later
        // index.
        Host.Scene("Intro", IntroScene);
        Host.Scene("Menu", MenuScene);
        Host.Scene("Loading", LoadingScene);
        Host.Scene("Fishing", FishingScene);
        Host.Scene("DressUp", DressUpScene);
    }

    static void IntroScene()
    {
        string promoList = new Uri(Path.Combine(AppContext.BaseDirectory, "promo", "promo.xml")).AbsoluteUri;
        GameObject ads = Make("LoadAdsApp", 0, 0);
        // TestConnect and LoadXmlImage get the same address: TestConnect only checks that it
        // answers, while LoadXmlImage parses it.
        ads.AddComponent<TestConnect>().url = promoList;
        ads.AddComponent<LoadXmlImage>().url = promoList;
        Intro logo = Make("Logo", 0, 0, "logo").AddComponent<Intro>();
        // nextName must match a name given to Host.Scene in Register.
        logo.nextName = "Menu";
        logo.delay = 3;
        logo.gameObject.AddComponent<AudioSource>().clip = Clip("introSound");
        logo.gameObject.AddComponent<intro>();
    }

    static void MenuScene()
    {
        Manager();
        // A radius above zero makes Make add a Collider2D, the circle a tap must land in; objects
        // made with radius 0 cannot be tapped.
        ButtonMusic music = Make("ButtonMusic", -4, 2, "SprOn", 0.4f).AddComponent<ButtonMusic>();
        music.SprOn = Art("SprOn");
        music.SprOff = Art("SprOff");
        music.soundBtn = Clip("soundBtn");
        // The array starts with soundOn, the sprite this button is made with.
        Make("SoundButton", -2.5f, 2, "soundOn", 0.4f).AddComponent<SoundButtonScript>().next = new[] { Art("soundOn"), Art("soundOff") };
        Make("MoreGames", -1, 2, "moreGames", 0.4f).AddComponent<OpenUrl>();
        // No sprite name is given, so Make adds no SpriteRenderer, and the next line adds the one
        // myXmlImage points at. Naming a sprite here as well would leave two renderers, and
        // GetComponent returns only the first.
        XmlImage promo = Make("Promo", 1, 2, null, 0.5f).AddComponent<XmlImage>();
        promo.isFirst = true;
        promo.myXmlImage = promo.gameObject.AddComponent<SpriteRenderer>();
        SoundPlayAddon parrot = Make("Parrot", 3, 2, "parrot", 0.4f).AddComponent<SoundPlayAddon>();
        parrot.playOnStart = false;
        parrot.playOnTouch = true;
        parrot.makeAnimation = true;
        parrot.ani2Control = parrot.gameObject.AddComponent<Animator>();
        parrot.gameObject.AddComponent<AnimationSetValue>();
        // This clip is built directly rather than through Clip, so its length is 2 where Clip
        // gives 1.
        parrot.gameObject.AddComponent<AudioSource>().clip = new AudioClip("parrotSound", 2);

        Load(Make("PlayFishing", -3, 0, "playFishing", 0.4f).AddComponent<NextScreenWithLoad>(), "Fishing");
        Load(Make("PlayDressUp", -1, 0, "playDressUp", 0.4f).AddComponent<NextScreenWithLoad>(), "DressUp");
        // nameLever sends this button back to Intro, the scene Program starts with.
        nextScene replay = Make("Replay", 1, 0, "replay", 0.4f).AddComponent<nextScene>();
        replay.nameLever = "Intro";
        replay.autoPlay = false;

        GameObject bubble = Make("Bubble", 2, -1, "bubble");
        SoundPlayAddon pop = bubble.AddComponent<SoundPlayAddon>();
        pop.mode = SoundPlayAddon.PLAYMODE.GOOD;
        pop.playOnStart = false;
        pop.playOnDel = true;
        GameObject bubbles = Make("Bubbles", 4, -1, null);
        // Make sets the parent before the position, so the world point is stored relative to
        // Bubbles at (4, -1). SmallBubble therefore keeps localPosition (0, -0.5) and moves with
        // its parent.
        Make("SmallBubble", 4, -1.5f, "bubble", 0, bubbles.transform);
        Make("BigBubble", 4, -0.5f, "bubble", 0, bubbles.transform);
        // thingDestroy holds the lone bubble, and thingDestroyChilds holds Bubbles, whose children
        // are SmallBubble and BigBubble.
        DestroyOther popAll = Make("PopBubbles", 3, 0, "pop", 0.4f).AddComponent<DestroyOther>();
        popAll.thingDestroy = new[] { bubble };
        popAll.thingDestroyChilds = new[] { bubbles };

        RandomMoveOnZone cloud = Make("Cloud", -2, -2, "cloud").AddComponent<RandomMoveOnZone>();
        cloud.LeftTop = Make("CloudZone", -4, -1.5f).transform;
        cloud.w = 4;
        cloud.h = 1;
        DisActiveOnClick hide = Make("HideCloud", -3, -1, "hideCloud", 0.4f).AddComponent<DisActiveOnClick>();
        hide.thing = cloud.gameObject;
        // Both buttons target the same cloud and differ only in Active, which is set true on
        // ShowCloud alone.
        DisActiveOnClick show = Make("ShowCloud", -1, -1, "showCloud", 0.4f).AddComponent<DisActiveOnClick>();
        show.thing = cloud.gameObject;
        show.Active = true;
    }

    // The Loading animation fires showIn a moment after the scene opens.
    static void LoadingScene()
    {
        GameObject loading = Make("Loading", 0, 0, "loading");
        loading.AddComponent<LoadingScript>();
        Host.After(1, () => loading.SendMessage("showIn"));
    }

    static void FishingScene()
    {
        Manager();
        GameObject cam = Make("CamLanscape", 0, 0);
        // Camera.main looks for the object tagged MainCamera, so without this tag it gives null.
        // FullScreen on the same object reaches the Camera through its camera property.
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        cam.AddComponent<FullScreen>();

        Animator fisher = Make("Fisherman", 0, 3.2f, "fisherman").AddComponent<Animator>();
        GameObject basket = Make("Basket", -4.5f, 2.5f, "basket", 0.5f);
        // The basket is tagged Xo, handed to the line as xo, and is also the last point of
        // FishCatchPath.
        basket.tag = "Xo";
        GameObject anchor = Make("HookAnchor", 0, 2.5f);
        // The hook starts on its anchor at (0, 2.5), and that anchor serves as both target and
        // endPoint of the line.
        GameObject hook = Make("Hook", 0, 2.5f, "hook", 0.2f);
        hook.tag = "LuoiCau";
        // These components only hold values; nothing moves the hook through physics.
        hook.AddComponent<SpringJoint2D>();
        hook.AddComponent<Rigidbody2D>();
        LuoiCauManager line = hook.AddComponent<LuoiCauManager>();
        line.target = anchor.transform;
        line.endPoint = anchor.transform;
        line.xo = basket;
        line.mainChar = fisher;
        line.FishCatchPath = new[] { Make("CatchPathTop", -2.5f, 3.5f).transform, basket.transform };
        // The explosion gets SetRendererLayor after Host.Prefab. Instantiate copies every
        // component type of the original, so clones made later still include it.
        line.explosion = Host.Prefab(Make("Explosion", 0, 0, "explosion"));
        line.explosion.AddComponent<SetRendererLayor>();
        line.explosionSound = Clip("explosionSound");
        line.sharkSound = Clip("sharkSound");
        FishingString fishingString = Make("FishingString", 0, 0).AddComponent<FishingString>();
        fishingString.start = fisher.transform;
        fishingString.end = hook.transform;

        GamePlayScript play = Make("GamePlay", 0, 0).AddComponent<GamePlayScript>();
        play.luoicau = line;
        play.spawn = new[] { Make("SpawnLeft", -4, -1), Make("SpawnRight", 4, -1.5f) };
        // Fish gives each prefab its tag before Host.Prefab, and Copy carries the tag into clones,
        // so every clone of Fish1 or Fish2 is tagged Fish.
        play.fishs = new[] { Fish("Fish1", "Fish"), Fish("Fish2", "Fish") };
        play.Shark = Fish("Shark", "Shark");
        play.Bomb = Fish("Bomb", "Bomb");
        play.myScore = Make("Score", 4, 2.7f).AddComponent<UILabel>();
        play.myScore.text = "0";
        play.myScore.fontSize = 40;
        play.throwSound = Clip("throwSound");
        play.WinSound = Clip("WinSound");
        play.btnNextStep = Make("btnNextStep", 3, -2.5f, "next", 0.4f);
        Load(play.btnNextStep.AddComponent<NextScreenWithLoad>(), "Menu");
        // Endialog sits on DialogWin itself, which is hidden before play, like menu1 and menu2.
        Endialog dialog = Make("DialogWin", 0, 0.5f, "DialogWin").AddComponent<Endialog>();
        dialog.winS = Art("winS");
        dialog.lostS = Art("lostS");
        play.DialogWin = dialog.gameObject;
        play.DialogWin.SetActive(false);
        play.menu1 = Make("menu1", 0, -2.5f);
        // PromoEnd is a child of menu1 at the same point, so its localPosition is (0, 0). Hiding
        // menu1 also makes PromoEnd inactive in the hierarchy.
        XmlImage promo = Make("PromoEnd", 0, -2.5f, null, 0.5f, play.menu1.transform).AddComponent<XmlImage>();
        promo.myXmlImage = promo.gameObject.AddComponent<SpriteRenderer>();
        play.menu1.SetActive(false);
        play.menu2 = Make("menu2", -3, -2.5f, "home", 0.4f);
        Load(play.menu2.AddComponent<NextScreenWithLoad>(), "Menu");
        play.menu2.SetActive(false);
        play.isEnd = true;

        GameObject status = Make("GameStatus", 0, 0);
        status.AddComponent<changeGameStatus>();
        // SendMessage calls makeGamePlay on every script of GameStatus, and changeGameStatus is
        // the only script there.
        Host.After(1, () => status.SendMessage("makeGamePlay"));
        Make("Seaweed", 2, -2.3f, "seaweed").AddComponent<SetRendererLayor>();
        Make("Boat", -3, 1, "boat").AddComponent<Tsst>().targetPosition = new Vector3(6, 0, 0);
    }

    static void DressUpScene()
    {
        Manager();
        ChangeSpriteByMode dialogs = Make("Dialogs", 0, 0).AddComponent<ChangeSpriteByMode>();
        // Naming a sprite makes Make add a SpriteRenderer, so GetComponent finds one. DQuan and
        // IQuan are also the sprites the loop below stores in the DQuan and IQuan fields.
        dialogs.Dialog = Make("Dialog", 3, 1, "DQuan").GetComponent<SpriteRenderer>();
        dialogs.IDialog = Make("IDialog", 3, 0, "IQuan").GetComponent<SpriteRenderer>();
        ItemSelect[] items = { Make("Item1", -4, -2, "item1", 0.4f).AddComponent<ItemSelect>(), Make("Item2", -2.5f, -2, "item2", 0.4f).AddComponent<ItemSelect>() };
        GameObject effects = Make("EffectGroup", 0, 0);
        GameObject heart = Host.Prefab(Make("EffectWin", 0, 0, "heart"));
        GameObject trail = Host.Prefab(Make("EffectFollow", 0, 0, "trail"));
        for (int i = 0; i < slots.Length; i++)
        {
            string slot = slots[i];
            // Tabs sit 1.2 apart from x = -4: Mu at -4, Ao at -2.8, Quan at -1.6 and Giay at -0.4.
            ChangeOneSpriteByMode tab = Make("Tab" + slot, -4 + 1.2f * i, 2.6f, null, 0.4f).AddComponent<ChangeOneSpriteByMode>();
            tab.gameObject.AddComponent<SpriteRenderer>();
            // The cast relies on the order of slots matching the values of ItemSelect.MODE.
            tab.myMode = (ItemSelect.MODE)i;
            tab.ActiveImage = Art("Active" + slot);
            tab.DisActiveImage = Art("DisActive" + slot);
            tab.sound = Clip("tabSound");
            Set(dialogs, "D" + slot, Art("D" + slot));
            Set(dialogs, "I" + slot, Art("I" + slot));

            // There is one worn object per slot, with an empty SpriteRenderer. It is shared by
            // both items through their Item + slot field, and its renderer becomes that slot's
            // Checker checkItem.
            GameObject worn = Make(slot, 0, 0);
            SpriteRenderer wornSprite = worn.AddComponent<SpriteRenderer>();
            // Place rows run down from y = 2: Mu at 2, Ao at 1, Quan at 0 and Giay at -1. Each
            // slot's Checker sits on the same row at x = 1.5.
            Transform place = Make(slot + "Po", 0, 2 - i).transform;
            foreach (ItemSelect item in items)
            {
                // Each item gets its own sprite for every slot, named item name plus slot, such as
                // Item1Mu or Item2Giay.
                Set(item, slot, Art(item.gameObject.name + slot));
                Set(item, "Item" + slot, worn);
                Set(item, slot + "Po", place);
            }
            Checker check = Make("Check" + slot, 1.5f, 2 - i).AddComponent<Checker>();
            check.gameObject.AddComponent<SpriteRenderer>();
            check.checkItem = wornSprite;
            check.CheckerImager = Art("CheckerImager");
        }
        foreach (ItemSelect item in items)
        {
            // All items share one effect group and one pair of effect prefabs.
            item.EffectGroup = effects;
            item.EffectWin = heart;
            item.EffectFollow = trail;
            item.moveSound = Clip("moveSound");
            item.winSound = Clip("winSound");
        }
    }

    // The same in every scene that plays music: its sound lists, and the dialogs it opens.
    static void Manager()
    {
        // The AudioSource clip and backMusic[0] are separate Clip instances with the same name, so
        // they compare unequal by reference.
        GameManager manager = Make("GameManager", 0, 0).AddComponent<GameManager>();
        manager.gameObject.AddComponent<AudioSource>().clip = Clip("backMusic0");
        manager.backMusic = new[] { Clip("backMusic0"), Clip("backMusic1") };
        manager.goodMusic = new[] { Clip("goodMusic0"), Clip("goodMusic1") };
        manager.goodMusic1 = new[] { Clip("goodMusic1_0"), Clip("goodMusic1_1") };
        // The two dialogs differ only in the height of their close button: -2.5 and -1.5.
        manager.QuitDialog = Dialog("QuitDialog", -2.5f);
        manager.HomeDialog = Dialog("HomeDialog", -1.5f);
    }

    // A dialog prefab whose close button destroys it.
    static GameObject Dialog(string name, float closeY)
    {
        GameObject dialog = Make(name, 0, 0, name);
        // The close button is a child of the dialog and is given the dialog in thingDestroy. When
        // the prefab is cloned, Instantiate remaps this array entry to the clone, so a clone's
        // button points at that clone, not at the prefab.
        DestroyOther close = Make("Close", 4.5f, closeY, "close", 0.4f, dialog.transform).AddComponent<DestroyOther>();
        close.thingDestroy = new[] { dialog };
        close.thingDestroyChilds = new GameObject[0];
        return Host.Prefab(dialog);
    }

    static GameObject Fish(string name, string tag)
    {
        // The 0.3 radius survives cloning, since Copy re-adds each component type and Instantiate
        // copies its public fields.
        GameObject fish = Make(name, 0, 0, name, 0.3f);
        fish.tag = tag;
        fish.AddComponent<Animator>();
        fish.AddComponent<FishController>();
        return Host.Prefab(fish);
    }

    static void Load(NextScreenWithLoad button, string scene)
    {
        // Sets the scene the button leads to and its click sound; every caller passes a name
        // registered in Register.
        button.nameLever = scene;
        button.autoPlay = false;
        button.soundOnClick = Clip("soundOnClick");
    }

    // An object at (x, y): with a SpriteRenderer showing a placeholder when sprite is named, and a
    // collider for taps when radius is set.
    static GameObject Make(string name, float x, float y, string sprite = null, float radius = 0, Transform parent = null)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.parent = parent;
        gameObject.transform.position = new Vector3(x, y);
        if (sprite != null)
            gameObject.AddComponent<SpriteRenderer>().sprite = Art(sprite);
        // Only a positive radius adds a collider, and that radius replaces the Collider2D default
        // of 0.5.
        if (radius > 0)
            gameObject.AddComponent<Collider2D>().radius = radius;
        return gameObject;
    }

    static Sprite Art(string name)
    {
        // Every call builds a new placeholder, so two Art calls with one name give distinct
        // objects.
        return new Sprite(name);
    }

    static AudioClip Clip(string name)
    {
        // Every clip made here has length 1.
        return new AudioClip(name, 1);
    }

    // An inspector value given by the field's name.
    static void Set(object script, string field, object value)
    {
        // Looks up a public instance field by its exact name. An unknown name gives null from
        // GetField and a NullReferenceException here, and a value of the wrong type gives an
        // ArgumentException.
        script.GetType().GetField(field).SetValue(script, value);
    }
}
