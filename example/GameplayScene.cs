// Plays Unity's part for the gameplay scene, whose scene file is not written: builds the scene's
// objects with the game's own classes, starts them, and delivers contacts as the physics would.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class GameplayScene
{
    /// <summary>
    /// Kept for Program, which prints these texts after each hit; projectile and face receive the
    /// contacts that Strike and Touch deliver.
    /// </summary>
    public readonly GameObject player;
    public readonly GameObject projectile;
    public readonly GameObject face;
    public readonly GameObject driveButton;
    public readonly Text message;
    public readonly Text xp;
    public readonly Text target;
    public readonly Text quest;
    /// <summary>
    /// Counts the props built by Target, so each new prop sits 5 units further along x: the first
    /// at (5, 0, 10), the second at (10, 0, 10).
    /// </summary>
    int targets;

    public GameplayScene()
    {
        // The scene is static host state, so it is emptied and Time.time reset before any object
        // is made.
        Host.NewScene();
        GameObject sound = new GameObject("SoundManager");
        SoundManager soundManager = sound.AddComponent<SoundManager>();
        soundManager.soundSource = sound.AddComponent<AudioSource>();
        soundManager.musicSource = sound.AddComponent<AudioSource>();
        // The order must follow GameManager.SoundState, because PlaySound indexes this array by
        // the enum's value: LEVELCOMPLETIONSOUND plays element 3.
        soundManager.sounds = new[] { Clip("Hit"), Clip("Explosion"), Clip("ButtonClick"), Clip("LevelComplete") };
        new GameObject("GameManager").AddComponent<GameManager>();
        new GameObject("RewardManager").AddComponent<RewardManager>();

        // The HUD and quest texts are assigned right after each AddComponent and before the first
        // frame, because QuestSystem.Start writes its quest text in that frame.
        EventHandler hud = new GameObject("HUD").AddComponent<EventHandler>();
        hud.xpText = xp = Text("XP");
        hud.targetText = target = Text("Target");
        hud.carDriveButton = driveButton = new GameObject("DriveButton");
        driveButton.SetActive(false);
        new GameObject("QuestSystem").AddComponent<QuestSystem>().questText = quest = Text("Quest");

        Refrences refrences = new GameObject("Refrences").AddComponent<Refrences>();
        // Every public GameObject field of Refrences gets a prefab kept out of the scene and named
        // after the field; Cars is an array and messageText a Text, so both are set by hand below.
        foreach (FieldInfo field in typeof(Refrences).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(refrences, Host.Prefab(field.Name));
            }
        }
        refrences.Cars = new[] { Host.Prefab("Sedan"), Host.Prefab("Pickup") };
        refrences.messageText = message = Text("Message");
        // DestroyObjectTextAndAnimation sets a trigger on this Animator and would fail on a null
        // without it.
        message.gameObject.AddComponent<Animator>();

        GameObject camera = new GameObject("MainCamera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.AddComponent<ShakeCamera>();
        Child("spawnpos", new GameObject("SpawnPositions") { tag = "spawnPositions" }).transform.position = new Vector3(0f, 1f, -10f);
        new GameObject("Water") { tag = "water" }.AddComponent<BoxCollider>();

        player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Rigidbody>();
        player.AddComponent<Animator>();
        player.AddComponent<PlayerController>();
        player.AddComponent<PlayerPosition>();
        projectile = Child("Projectile", player);
        BehaveAsPlayer behaveAsPlayer = projectile.AddComponent<BehaveAsPlayer>();
        behaveAsPlayer.position = new Vector3(0f, 0.5f, 1f);
        behaveAsPlayer.rotation = Quaternion.identity;
        face = Child("Face", player);
        face.AddComponent<GoatFaceTrigger>();
        // A zero-second frame runs Start on the enabled behaviours of active objects without
        // moving Time.time.
        Host.Frame(0f);
    }

    /// <summary>
    /// A hit for an argument "Tag" or "Tag:ObjectName": trains and drive triggers reach the face
    /// trigger, the rest the projectile.
    /// </summary>
    public GameObject Hit(string argument)
    {
        // The tag is the first part and the object name the last: "Car:Sedan" gives tag Car and
        // name Sedan, "Ball" gives Ball for both, and in "a:b:c" the middle part is ignored.
        string[] parts = argument.Split(':');
        GameObject prop = Target(parts[0], parts[parts.Length - 1]);
        if (parts[0] == "Train" || parts[0] == "DriveTrigger")
        {
            Touch(prop);
        }
        else
        {
            Strike(prop);
        }
        return prop;
    }

    public void Strike(GameObject prop)
    {
        projectile.SendMessage("OnCollisionEnter", new Collision(prop));
    }

    public void Touch(GameObject prop)
    {
        // Target gives every prop a BoxCollider, so this lookup finds one for props built there.
        face.SendMessage("OnTriggerEnter", prop.GetComponent<Collider>());
    }

    /// <summary>A started object with the tag and the parts that the scene gives such a prop.</summary>
    public GameObject Target(string tag, string name)
    {
        GameObject prop = new GameObject(name) { tag = tag };
        prop.transform.position = new Vector3(5f * ++targets, 0f, 10f);
        prop.AddComponent<BoxCollider>();
        prop.AddComponent<MeshRenderer>();
        if (tag == "Container" || tag == "Ball" || tag == "BowlingPin")
        {
            // Only bowling pins get a kinematic body; containers and balls get a moving one.
            prop.AddComponent<Rigidbody>().isKinematic = tag == "BowlingPin";
        }
        else if (tag == "HumanAI")
        {
            prop.AddComponent<Animator>();
            prop.AddComponent<HumanAI>();
            // The Spine body starts kinematic because the first ToggleRagdoll call disables the
            // Animator and makes the child bodies non-kinematic.
            Child("Spine", prop).AddComponent<Rigidbody>().isKinematic = true;
        }
        else if (tag == "MovingCar" || tag == "Car" || tag == "Train")
        {
            prop.AddComponent<RotateObject>().enabled = false;
            if (tag == "Car")
            {
                Child("car_wreck", prop).AddComponent<MeshRenderer>().enabled = false;
            }
            else
            {
                // Moving cars and trains get the ConstantForce that CancalConstantForce zeroes;
                // without it that coroutine would hit a null component.
                prop.AddComponent<ConstantForce>();
            }
            if (tag == "MovingCar")
            {
                prop.AddComponent<CarControllerCartoon>();
            }
            else if (tag == "Train")
            {
                TrainController train = prop.AddComponent<TrainController>();
                // Station stays at the origin and Depot sits at (60, 0, 60); the train heads for
                // Station first at 10 units a second, then loops between them.
                train.waypoints = new[] { new GameObject("Station").transform, new GameObject("Depot").transform };
                train.waypoints[1].position = new Vector3(60f, 0f, 60f);
            }
        }
        else if (tag == "DriveTrigger")
        {
            prop.transform.parent = new GameObject("DrivableCar").transform;
        }
        Host.Frame(0f);
        return prop;
    }

    static GameObject Child(string name, GameObject parent)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    static Text Text(string name)
    {
        return new GameObject(name).AddComponent<Text>();
    }

    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }
}
