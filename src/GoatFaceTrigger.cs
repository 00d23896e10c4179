/*
 * Handles trigger contacts with moving cars, parked cars, trains and drive zones. Vehicles are
 * wrecked with an explosion or launch force, text, quest progress, XP and a level check, and the
 * player gets a knock-back or a collision animation. Start caches the object tagged Player and its
 * components for the handlers, so Start must run before any trigger fires. Wrecked trains are
 * restored by a coroutine after Constants.destroyTime, and drive zones switch the car-drive button
 * on and off.
 */
using UnityEngine;
using System.Collections;
using static Variables;


public class GoatFaceTrigger : MonoBehaviour
{
    GameObject player;
    PlayerController playerController;
    Rigidbody playerRigidbody;
    Animator playerAnimator;
    ShakeCamera shakeCamera;

    void Start()
    {
        // If no object is tagged Player, the GetComponent calls below throw. The components looked
        // up here are expected on that object.
        player = GameObject.FindWithTag("Player");
        playerController = player.GetComponent<PlayerController>();
        playerAnimator = player.GetComponent<Animator>();
        playerRigidbody = player.GetComponent<Rigidbody>();
        shakeCamera = Camera.main.GetComponent<ShakeCamera>();
    }

    void OnTriggerEnter(Collider collide)
    {
        // Each wrecked object is retagged Untagged inside its handler, so it triggers no second
        // wreck.
        if (collide.gameObject.CompareTag("MovingCar"))
        {
            MovingCarTriggerEnter(collide);
        }
        else if (collide.gameObject.CompareTag("Car"))
        {
            StaticCarTriggerEnter(collide);
        }
        else if (collide.gameObject.CompareTag("Train"))
        {
            TrainTriggerEnter(collide);
        }
        else if (collide.CompareTag("DriveTrigger") &&
    SingeltonBase<EventHandler>.Instance.boosterActive == false)
        {
            SingeltonBase<EventHandler>.Instance.carDriveButtonAvaliability(true);
            SingeltonBase<EventHandler>.Instance.carToDrive = collide.transform.parent.gameObject;
        }
    }

    public void MovingCarTriggerEnter(Collider collide)
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.EXPLOSION);
        Object.Instantiate(SingletonForScripts<Refrences>.Instance.simple_Explosion, collide.gameObject.transform.position, Quaternion.identity);
        SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("Burning Car");
        // On top of the car effects, plays the roll-up animation on the player.
        playerAnimator.SetTrigger("CarRollUp");
        SingletonForScripts<QuestSystem>.Instance.CheckQuest("Car");
        SingeltonBase<EventHandler>.Instance.XpBarReward(Constants.Rewards.movingVehicle);
        collide.gameObject.GetComponent<MeshRenderer>().material.color = Color.black;
        collide.gameObject.GetComponent<CarControllerCartoon>().isDead = true;
        collide.gameObject.GetComponent<CarControllerCartoon>().enabled = false;
        collide.gameObject.GetComponent<ConstantForce>().force = transform.forward * Random.Range(60, 100) + transform.up * Random.Range(160, 220);
        collide.gameObject.GetComponent<RotateObject>().enabled = true;
        collide.gameObject.tag = "Untagged";

        StartCoroutine(SingletonForScripts<Refrences>.Instance.CancalConstantForce(collide));
        StartCoroutine(SingletonForScripts<Refrences>.Instance.RepositioningMovingCars(collide));

        // Knock-back impulse: 15 backwards along the player's facing plus 3 along the car's up,
        // all scaled by playerController.y. For example, y = 2 gives 30 back and 6 up.
        playerRigidbody.AddForce((-player.transform.forward * 15 + collide.transform.up * 3) * playerController.y, ForceMode.Impulse);
        SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Constants.Rewards.movingVehicle);
        SingeltonBase<EventHandler>.Instance.TargetLeftTextVariations();
    }

    public void StaticCarTriggerEnter(Collider collide)
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.EXPLOSION);
        // Unlike moving cars, parked cars get their Rigidbody (mass 10) and ConstantForce here.
        // They are destroyed after destroyTime, while a random car prefab respawns at their pose.
        collide.gameObject.AddComponent<Rigidbody>();
        collide.gameObject.GetComponent<Rigidbody>().mass = 10;
        collide.gameObject.AddComponent<ConstantForce>();
        Object.Instantiate(SingletonForScripts<Refrences>.Instance.simple_Explosion, collide.gameObject.transform.position, Quaternion.identity);
        playerController.PlayerCollisionAnimation();
        SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("Car Wrecked");
        collide.gameObject.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = true; //car_wreck
        collide.gameObject.GetComponent<MeshRenderer>().enabled = false;

        collide.gameObject.GetComponent<ConstantForce>().force = transform.forward * Random.Range(60, 100) + transform.up * Random.Range(160, 220);

        collide.gameObject.GetComponent<RotateObject>().enabled = true;
        collide.tag = "Untagged";
        
        SingletonForScripts<QuestSystem>.Instance.CheckQuest("Car");
        SingeltonBase<EventHandler>.Instance.XpBarReward(Constants.Rewards.staticVehicle);
        Destroy(collide.gameObject, Constants.destroyTime);
        StartCoroutine(SingletonForScripts<Refrences>.Instance.CancalConstantForce(collide));

        StartCoroutine(
            SingletonForScripts<Refrences>.Instance.
                RepositioningOfObjects(collide.transform.position, collide.transform.rotation,
                                                SingletonForScripts<Refrences>.Instance.Cars[Random.Range(0, SingletonForScripts<Refrences>.Instance.Cars.Length)],
                                                GameObjectType.nonMoveableObjects));


        SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Constants.Rewards.staticVehicle);
        SingeltonBase<EventHandler>.Instance.TargetLeftTextVariations();
    }

    public void TrainTriggerEnter(Collider collide)
    {
        SingletonForScripts<QuestSystem>.Instance.CheckQuest("Train");
        SingeltonBase<EventHandler>.Instance.XpBarReward(Constants.Rewards.train);
        // The train uses the ConstantForce it already has and is not destroyed. Its
        // TrainController stays off until RepositionTrain re-enables it.
        collide.gameObject.GetComponent<TrainController>().enabled = false;
        collide.gameObject.GetComponent<ConstantForce>().force = transform.forward * Random.Range(60, 100) + transform.up * Random.Range(160, 220);
        collide.gameObject.GetComponent<RotateObject>().enabled = true;
        collide.gameObject.tag = "Untagged";
        SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("Train Wreck");
        playerController.PlayerCollisionAnimation();
        StartCoroutine(SingletonForScripts<Refrences>.Instance.CancalConstantForce(collide));
        StartCoroutine(RepositionTrain(collide));
        SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Constants.Rewards.train);
        SingeltonBase<EventHandler>.Instance.TargetLeftTextVariations();
    }

    IEnumerator RepositionTrain(Collider collide)
    {
        // Waits the same destroyTime used for other wrecks, then returns the train to its start
        // with the tag Train so OnTriggerEnter can match it again.
        yield return new WaitForSeconds(Constants.destroyTime);
        collide.gameObject.tag = "Train";
        collide.transform.rotation = Quaternion.identity;
        var trainController = collide.gameObject.GetComponent<TrainController>();
        trainController.index = 0;
        trainController.transform.position = trainController.startPosition;
        trainController.enabled = true;
    }

    void OnTriggerExit(Collider collide)
    {
        // Leaving any drive trigger hides the button; carToDrive keeps its last value.
        if (collide.CompareTag("DriveTrigger"))
        {
            Debug.Log(collide.gameObject.name);
            SingeltonBase<EventHandler>.Instance.carDriveButtonAvaliability(false);
        }

    }
}
