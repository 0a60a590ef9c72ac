// The start: plays the Unity player's part. It builds the main-menu scene in code, then takes the steps that
// the README names from the command line and prints what each changed on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class MainMenuScene
{
    /// <summary>
    /// Seconds each simulated frame advances; Wait turns a duration into that many frames, so
    /// wait:3 runs 30.
    /// </summary>
    public const float FrameTime = 0.1f;
    /// <summary>
    /// Find gives objects of these names an Animator when it first makes them, so the triggers they
    /// receive are printed.
    /// </summary>
    static readonly string[] Animated = { "LowerMenu", "NoEdgeMenu", "ChallengeModes", "MainLobbySelection", "RoomsSelection", "RoomCreation", "VSScreen" };
    static readonly string[] Labels = { "SilverCashDrop", "GoldCashDrop", "SilverCashAddition", "GoldCashAddition" };
    /// <summary>
    /// Only objects of these names start active; Find makes every other object inactive.
    /// </summary>
    static readonly string[] Shown = { "Main Camera", "InitialCameraPos", "LeaderboardCameraPos", "MainMenu", "LowerMenu", "NoEdgeMenu" };
    /// <summary>
    /// One object per name, refilled by each Build; fields of different behaviours with the same
    /// name share one object.
    /// </summary>
    static Dictionary<string, GameObject> objects;

    public static void Main(string[] args)
    {
        Build();
        foreach (string step in args)
        {
            Step(step);
        }
    }

    /// <summary>
    /// Loads scene 0 and builds it as a scene file would, UIManager first, then runs the first frame.
    /// </summary>
    public static UIManager Build()
    {
        SceneManager.LoadScene(0);
        objects = new Dictionary<string, GameObject>();
        Find("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 1, -10);
        Find("InitialCameraPos").transform.position = new Vector3(0, 1, -10);
        Find("LeaderboardCameraPos").transform.position = new Vector3(6, 2, -4);
        UIManager ui = Add<UIManager>();

        LocalPlayerInventory inventory = Add<LocalPlayerInventory>();
        inventory.Cash = 500;
        inventory.Gold = 20;
        ShopManager shop = Add<ShopManager>();
        // The assignment both lists the revolver and selects it, so GunsSelection opens on index
        // 0.
        shop.Guns.Add(inventory.CurrentSelectedGun = new ShopData.Gun { GunPrefab = Gun("Revolver"), Owned = true });
        // At 300 silver against the 500 cash above, buying the shotgun leaves 200.
        shop.Guns.Add(new ShopData.Gun { GunPrefab = Gun("Shotgun"), Price = 300, Currency = ShopData.CurrencyType.Cash });
        shop.Characters.Add(inventory.CurrentSelectedCharacter = new ShopData.Character { CharacterPrefab = new GameObject("Cowboy"), Owned = true });
        // The bandit costs 50 gold against the 20 held, so buying it shows the not-enough-gold
        // popup.
        shop.Characters.Add(new ShopData.Character { CharacterPrefab = new GameObject("Bandit"), Price = 50, Currency = ShopData.CurrencyType.Gold });

        MatchMakingManager match = Add<MatchMakingManager>();
        match.NewbieFees = 100;
        match.NewbieFeesCurrency = "ch";
        match.RockeyFees = 10;
        match.RockeyFeesCurrency = "gd";
        match.ProFees = 1000;
        match.ProFeesCurrency = "ch";
        Add<GameTransitionManager>().DrawDelay = 3.0f;
        Add<PhotonManager>().CancelButtonDelay = 5.0f;
        UpdateGame update = Add<UpdateGame>();
        update.GooglePlayLink = "https://example.org/googleplay";
        Add<SceneObjectsHolder>();
        Add<StoreManager>();
        Add<FriendsManager>();
        Add<LeaderboardManager>();
        Add<CustomRoomsManager>();
        Add<PlayFabManager>();
        Add<ShootingManager>();
        Find("VSScreen").AddComponent<VSAnimationTrigger>();
        Find("DisplayNamePopup").AddComponent<NicknameValidation>();
        InputField nickNameField = Find("NickNameField").AddComponent<InputField>();
        ui.NickNameText = nickNameField.textComponent = Find("NickNameText").AddComponent<Text>();
        // The text is parented to the field so that the type step can reach the InputField from
        // NickNameText through GetComponentInParent.
        nickNameField.textComponent.transform.parent = nickNameField.transform;

        // The items shown and spawned are set at run time, not in the scene.
        foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>(true).Where(b => !(b is ShopManager || b is SceneObjectsHolder)))
        {
            foreach (FieldInfo field in behaviour.GetType().GetFields().Where(f => f.GetValue(behaviour) == null))
            {
                if (field.FieldType == typeof(GameObject))
                {
                    field.SetValue(behaviour, Find(field.Name));
                }
                else if (field.FieldType.IsSubclassOf(typeof(Component)))
                {
                    // A component field gets a new component of its type on the object of that
                    // name. Only null public fields are touched, so values set above stay.
                    field.SetValue(behaviour, Find(field.Name).AddComponent(field.FieldType));
                }
            }
        }
        PlayerLoop.Frame(FrameTime);
        return ui;
    }

    public static void Step(string step)
    {
        Console.WriteLine("> " + step);
        Dictionary<object, string> before = Screen();
        // Only the first colon splits, so type:a:b types "a:b".
        string[] parts = step.Split(':', 2);
        if (parts[0] == "wait")
        {
            Wait(float.Parse(parts[1], CultureInfo.InvariantCulture));
        }
        else
        {
            if (parts[0] == "type")
            {
                UIManager.instance.NickNameText.gameObject.GetComponentInParent<InputField>().text = parts[1];
                parts = new[] { "FixText" };
            }
            // The first behaviour found with a public method of that name gets the call; First
            // throws when none has one.
            MonoBehaviour target = Object.FindObjectsOfType<MonoBehaviour>(true).First(b => b.GetType().GetMethod(parts[0]) != null);
            // Arguments go in as strings, so only methods taking that many strings work.
            // UpdateDisplayName:Bob passes "Bob", but BeginMatchMaking, which takes a MatchMode,
            // cannot be called this way.
            target.GetType().GetMethod(parts[0]).Invoke(target, parts.Skip(1).ToArray());
            PlayerLoop.Frame(FrameTime);
        }
        Dictionary<object, string> after = Screen();
        foreach (GameObject gone in before.Keys.OfType<GameObject>().Where(o => !after.ContainsKey(o)))
        {
            Console.WriteLine("  " + gone.name + " destroyed");
        }
        // Only new or changed descriptions print; null descriptions never do.
        foreach (var shown in after.Where(s => s.Value != null && (!before.TryGetValue(s.Key, out string was) || was != s.Value)))
        {
            Console.WriteLine("  " + shown.Value);
        }
    }

    public static void Wait(float seconds)
    {
        // Rounding rather than truncating keeps 3 seconds at 30 frames even if the float division
        // lands slightly below 30; under 0.05 seconds gives none.
        for (int frame = 0; frame < Math.Round(seconds / FrameTime); frame++)
        {
            PlayerLoop.Frame(FrameTime);
        }
    }

    static Dictionary<object, string> Screen()
    {
        // The camera position is an entry too, so a camera move prints.
        var screen = new Dictionary<object, string> { ["camera"] = "camera at " + Camera.main.transform.position };
        foreach (Object shown in Object.FindObjectsOfType<Object>(true))
        {
            // An object maps to null when it is none of these kinds or has nothing to show, such
            // as a stopped particle system.
            screen[shown] = shown switch
            {
                GameObject o => o.name + (o.activeSelf ? " on" : " off"),
                Text t when t.text != null => t.name + " reads \"" + t.text + "\"",
                Animator a when a.triggers.Count > 0 => a.name + " trigger " + a.triggers.Last() + " (#" + a.triggers.Count + ")",
                ParticleSystem p when p.isPlaying => p.name + " plays its particles",
                _ => null
            };
        }
        return screen;
    }

    static GameObject Find(string name)
    {
        // A field named NoEdgeTab gets the NoEdgeMenu object.
        name = name == "NoEdgeTab" ? "NoEdgeMenu" : name;
        if (!objects.TryGetValue(name, out GameObject gameObject))
        {
            objects[name] = gameObject = new GameObject(name);
            gameObject.SetActive(Shown.Contains(name));
            if (Animated.Contains(name)) gameObject.AddComponent<Animator>();
            if (Labels.Contains(name)) gameObject.AddComponent<Text>();
        }
        return gameObject;
    }

    /// <summary>
    /// The new GameObject is active, so AddComponent runs the behaviour's Awake at once and its
    /// instance field is set before the next line.
    /// </summary>
    static T Add<T>() where T : MonoBehaviour => new GameObject(typeof(T).Name).AddComponent<T>();

    static GameObject Gun(string name)
    {
        GameObject gun = new GameObject(name);
        gun.AddComponent<WeaponFiringAttributes>().GunFire = gun.AddComponent<ParticleSystem>();
        return gun;
    }
}
