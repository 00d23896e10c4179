/*
 * Turns collisions between this object and tagged props, people and vehicles into game effects.
 * Each effect is sent to shared singletons: a sound state, a physics knock, on-screen text, quest
 * progress, XP and a level-completion check. OnCollisionEnter picks one branch by the other
 * object's tag. Most branches then retag the object "Untagged" so it matches no branch again. They
 * also start a Refrences coroutine that places a fresh prefab at the pose the object had when hit.
 * Update pins this object to the position and rotation fields every frame.
 */
using UnityEngine;
using System.Collections;
using static Constants;
using static Variables;

public class BehaveAsPlayer : MonoBehaviour
{
#region variables
	/// <summary>
	/// Used only by the fuel machine branch, to hold the rigidbody that AddRigidbody has just
	/// added.
	/// </summary>
	Rigidbody tempRigidbody;
    int randomNumber;
	/// <summary>
	/// Local pose that Update writes back every frame. The locals of the same name in
	/// OnCollisionEnter hide these fields and leave them unchanged.
	/// </summary>
	public Vector3 position;
	public Quaternion rotation;
#endregion

    void Update()
    {
        // Writing the local pose each frame means collision impulses cannot move this object
        // relative to its parent.
        transform.localPosition = position;
        transform.localRotation = rotation;
    }

    public void OnCollisionEnter(Collision collide)
    {
        // Captured before any branch adds a rigidbody or a force. The respawn coroutines therefore
        // get the object's pose at impact, not where it ends up after being knocked.
        Vector3 position = collide.transform.position;
        Quaternion rotation = collide.transform.rotation;
        // game specific condition check
#region FENCE
        if(collide.gameObject.CompareTag("Fence"))
        {
            // A GameObject has a single tag, so at most one branch of this else-if chain runs. For
            // a fence: the object is knocked loose and retagged so a later hit finds no branch,
            // then XP, quest progress and the level check follow.
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.HITSOUND);
            AddRigidbody(collide);
            SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("边界被破坏");
            collide.gameObject.tag = "Untagged";
            SingeltonBase<EventHandler>.Instance.XpBarReward(Rewards.fence);
            SingletonForScripts<QuestSystem>.Instance.CheckQuest("Fence");
            SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Rewards.fence);
        }
#endregion
#region CONTAINER
        else if (collide.gameObject.CompareTag("Container"))
        {
            // Containers keep their tag and get only a push along this object's forward direction,
            // so each new hit repeats the XP reward and the level check.
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.HITSOUND);
            SingeltonBase<EventHandler>.Instance.XpBarReward(Rewards.container);
            // Expects the container to already have a Rigidbody. The impulse is 2 units along this
            // object's forward.
            collide.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 2, ForceMode.Impulse);
            SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Rewards.container);
        }
#endregion
#region HUMANS
        else if (collide.gameObject.CompareTag("HumanAI"))
        {
                // instead of destroying humans we are doing ragdoll effect
                collide.gameObject.GetComponent<HumanAI>().ToggleRagdoll();
                // The human is not retagged in this branch, so a later collision with the same
                // human runs this branch again.
                SingeltonBase<EventHandler>.Instance.XpBarReward(Rewards.humans);

                SingletonForScripts<QuestSystem>.Instance.CheckQuest("Human");
                SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("攻击人类");
                SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Rewards.humans);

                SingeltonBase<EventHandler>.Instance.TargetLeftTextVariations();
            }
#endregion
#region POLE
        else if (collide.gameObject.CompareTag("Pole"))
        {
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.HITSOUND);
            // The pole is retagged before its rigidbody is added. Whether the object's name
            // contains "Signal" then decides the text, the quest key, the XP and the respawn
            // prefab.
            collide.gameObject.tag = "Untagged";
            AddRigidbody(collide);
            
            // The level check uses Rewards.simplePole for every pole, while the XP below uses
            // trafficPole for signal poles.
            SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Rewards.simplePole);
            if (collide.gameObject.name.Contains("Signal"))
            {
                SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("交通干扰");
                SingletonForScripts<QuestSystem>.Instance.CheckQuest("TrafficPoles");
                SingeltonBase<EventHandler>.Instance.XpBarReward(Rewards.trafficPole);
                // Respawns a TrafficPole prefab at the captured pose. The coroutine runs on this
                // component, so it stops if this GameObject is deactivated or destroyed before it
                // finishes.
                StartCoroutine(
                    SingletonForScripts<Refrences>.Instance.RepositioningOfObjects(position, rotation, SingletonForScripts<Refrences>.Instance.TrafficPole,
                                                     GameObjectType.nonMoveableObjects));
            }
            else
            {
                SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("为什么是灯杆？");
                SingletonForScripts<QuestSystem>.Instance.CheckQuest("SimplePole");
                SingeltonBase<EventHandler>.Instance.XpBarReward(Rewards.simplePole);
                StartCoroutine(
                    SingletonForScripts<Refrences>.Instance.RepositioningOfObjects(position, rotation, SingletonForScripts<Refrences>.Instance.SimplePole,
                                                     GameObjectType.nonMoveableObjects));
            }
        }
 #endregion
#region BOWLING PINs
        else if (collide.gameObject.CompareTag("BowlingPin"))
        {
            // Pins already carry a Rigidbody; setting it to non-kinematic lets physics topple
            // them. This branch gives no XP and starts no respawn.
            SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Rewards.bolwingPin);

            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.HITSOUND);
            collide.gameObject.tag = "Untagged";
            collide.gameObject.GetComponent<Rigidbody>().isKinematic = false;
            SingletonForScripts<QuestSystem>.Instance.CheckQuest("BowlingPin");
            SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("没错！来个保龄球！");
        }
#endregion
#region TRAFFIC CONE
        else if (collide.gameObject.CompareTag("VLC"))
        {
            // Traffic cones, hydrants, dumpsters, benches, trashcans and billboards all follow the
            // same pattern. Each gets the level check and XP with Rewards.smallProps, an impulse
            // via AddRigidbody, a retag and a respawn of the matching Refrences prefab. Only the
            // quest key and the text differ.
            SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Rewards.smallProps);

            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.HITSOUND);
            AddRigidbody(collide);
            SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("遵守交通规则");
            SingeltonBase<EventHandler>.Instance.XpBarReward(Rewards.smallProps);
            collide.gameObject.tag = "Untagged";

            StartCoroutine(
                SingletonForScripts<Refrences>.Instance.RepositioningOfObjects(position, rotation, SingletonForScripts<Refrences>.Instance.VLC,
                                                 GameObjectType.nonMoveableObjects));
            SingletonForScripts<QuestSystem>.Instance.CheckQuest("TrafficCone");
        }
#endregion
#region HYDRANT
        else if (collide.gameObject.CompareTag("FireHydrant"))
        {
            SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Rewards.smallProps);

            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.HITSOUND);
            AddRigidbody(collide);
            SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("浪费水资源 ？ 为什么要这么干？");
            SingeltonBase<EventHandler>.Instance.XpBarReward(Rewards.smallProps);
            collide.gameObject.tag = "Untagged";

            StartCoroutine(
                SingletonForScripts<Refrences>.Instance.RepositioningOfObjects(position, rotation, SingletonForScripts<Refrences>.Instance.FireHydrant,
                                                 GameObjectType.nonMoveableObjects));
            SingletonForScripts<QuestSystem>.Instance.CheckQuest("Hydrant");
        }
#endregion
#region DUSTBIN
        else if (collide.gameObject.CompareTag("Dumpster"))
        {
            SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Rewards.smallProps);
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.HITSOUND);
            AddRigidbody(collide);
            SingeltonBase<EventHandler>.Instance.XpBarReward(Rewards.smallProps);
            collide.gameObject.tag = "Untagged";

            StartCoroutine(
                SingletonForScripts<Refrences>.Instance.RepositioningOfObjects(position, rotation, SingletonForScripts<Refrences>.Instance.Dumpster,
                                                 GameObjectType.nonMoveableObjects));
            SingletonForScripts<QuestSystem>.Instance.CheckQuest("Dumpster");
            SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("需要新的垃圾箱");
        }
#endregion
#region BENCH
        else if (collide.gameObject.CompareTag("Bench"))
        {
            SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Rewards.smallProps);

            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.HITSOUND);
            AddRigidbody(collide);
            SingletonForScripts<QuestSystem>.Instance.CheckQuest("Bench");
            SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("没有坐的地方");
            SingeltonBase<EventHandler>.Instance.XpBarReward(Rewards.smallProps);
            collide.gameObject.tag = "Untagged";

            StartCoroutine(
                SingletonForScripts<Refrences>.Instance.RepositioningOfObjects(position, rotation, SingletonForScripts<Refrences>.Instance.Bench,
                                                 GameObjectType.nonMoveableObjects));
        }
#endregion
#region TRASHCAN
        // trash can
        else if (collide.gameObject.CompareTag("Trashcan"))
        {
            SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Rewards.smallProps);

            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.HITSOUND);
            AddRigidbody(collide);
            SingeltonBase<EventHandler>.Instance.XpBarReward(Rewards.smallProps);
            collide.gameObject.tag = "Untagged";

            StartCoroutine(
                SingletonForScripts<Refrences>.Instance.RepositioningOfObjects(position, rotation, SingletonForScripts<Refrences>.Instance.Trashcan,
                                                 GameObjectType.nonMoveableObjects));
            SingletonForScripts<QuestSystem>.Instance.CheckQuest("Trashcan");
            SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("有垃圾桶");
        }
#endregion
#region BALL
        else if (collide.gameObject.CompareTag("Ball"))
        {
            // Like containers, balls keep their tag and are only pushed. They still run the level
            // check but earn no XP here.
            SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Rewards.smallProps);

            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.HITSOUND);
            collide.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 2, ForceMode.Impulse);
        }

        #endregion
#region BILLBOARD
        else if (collide.gameObject.CompareTag("BrilaroBoard"))
        {
            SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Rewards.smallProps);

            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.HITSOUND);
            AddRigidbody(collide);
            SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("广告牌被摧毁");
            SingletonForScripts<QuestSystem>.Instance.CheckQuest("BillBoard");
            collide.gameObject.tag = "Untagged";

            SingeltonBase<EventHandler>.Instance.XpBarReward(Rewards.smallProps);
            StartCoroutine(
                SingletonForScripts<Refrences>.Instance.RepositioningOfObjects(position, rotation,
                                                 SingletonForScripts<Refrences>.Instance.BrilaroBoard,
                                                 GameObjectType.nonMoveableObjects));
        }
#endregion
#region GOAL
        else if (collide.gameObject.CompareTag("Goal"))
        {
            // Goals get no rigidbody or push. The object's name chooses between the football and
            // the basketball prefab and quest.
            SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Rewards.goals);

            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.HITSOUND);
            collide.gameObject.tag = "Untagged";

            SingeltonBase<EventHandler>.Instance.XpBarReward(Rewards.goals);

            if (collide.gameObject.name.Contains("Football"))
            {
                StartCoroutine(
                SingletonForScripts<Refrences>.Instance.
                    RepositioningOfObjects(position, rotation, SingletonForScripts<Refrences>.Instance.FootballPole,
                                                 GameObjectType.nonMoveableObjects));
                SingletonForScripts<QuestSystem>.Instance.CheckQuest("Football");
                SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("被破坏的足球场");
            }
            else
            {
                StartCoroutine(
                SingletonForScripts<Refrences>.Instance.
                    RepositioningOfObjects(position, rotation, SingletonForScripts<Refrences>.Instance.BasketballPole,
                                                 GameObjectType.nonMoveableObjects));
                SingletonForScripts<QuestSystem>.Instance.CheckQuest("Basketball");
                SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("破坏了篮球设施");
            }
        }
        #endregion
#region FUEL MACHINE
        else if (collide.gameObject.CompareTag("Fuel_Machine"))
        {
            // This branch sets no sound state; an explosion prefab is spawned at the machine
            // instead.
            AddRigidbody(collide);
            SingletonForScripts<QuestSystem>.Instance.CheckQuest("GasStation");
            SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("燃油泵破坏了");
            SingeltonBase<EventHandler>.Instance.XpBarReward(Rewards.fuel_machine);
            collide.gameObject.GetComponent<MeshRenderer>().material.color = Color.black;
            Object.Instantiate(SingletonForScripts<Refrences>.Instance.simple_Explosion, collide.gameObject.transform.position, Quaternion.identity);
            collide.gameObject.tag = "Untagged";
            // This is the body AddRigidbody just added. It is made non-kinematic and given a
            // further 0.01 impulse on top of the 20 already applied.
            tempRigidbody = collide.gameObject.GetComponent<Rigidbody>();
            tempRigidbody.isKinematic = false;
            tempRigidbody.AddForce(transform.forward * 0.01f, ForceMode.Impulse);
            // The machine is removed after Constants.destroyTime seconds, while the coroutine
            // below respawns a FuelMachines prefab at the captured pose.
            Destroy(collide.gameObject, destroyTime);

            StartCoroutine(
               SingletonForScripts<Refrences>.Instance.RepositioningOfObjects(position, rotation, SingletonForScripts<Refrences>.Instance.FuelMachines,
                                                GameObjectType.nonMoveableObjects));
            SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Rewards.fuel_machine);
            SingeltonBase<EventHandler>.Instance.TargetLeftTextVariations();
        }
#endregion
#region JHOOLA
        else if (collide.gameObject.CompareTag("Props"))
        {
            // Every Props hit runs the level check and the sound, even when the name matches none
            // of the cases below.
            SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Rewards.jhoola);
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.HITSOUND);
            if (collide.gameObject.name.Contains("RotaingJhoola"))
            {
                SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("儿童游乐区，为什么？");
                SingletonForScripts<QuestSystem>.Instance.CheckQuest("RotatingSwing");
                SingeltonBase<EventHandler>.Instance.XpBarReward(Rewards.jhoola);
                collide.gameObject.tag = "Untagged";
                // Swings are removed after destroyTime instead of being pushed. Only the rotating
                // swing reports a quest.
                Destroy(collide.gameObject, destroyTime);
                StartCoroutine(SingletonForScripts<Refrences>.Instance.RepositioningOfObjects(position, rotation,
                    SingletonForScripts<Refrences>.Instance.RotatingSwing, GameObjectType.nonMoveableObjects));

            }
            else if (collide.gameObject.name.Contains("Hanging"))
			{
                SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("不 ！ 这是为孩子们准备的！");
                SingeltonBase<EventHandler>.Instance.XpBarReward(Rewards.jhoola);
                collide.gameObject.tag = "Untagged";
                Destroy(collide.gameObject, destroyTime);
                StartCoroutine(SingletonForScripts<Refrences>.Instance.RepositioningOfObjects(position, rotation,
                    SingletonForScripts<Refrences>.Instance.KidsSwing, GameObjectType.nonMoveableObjects));

            }
            else if (collide.gameObject.name.Contains("Wooden_Fence"))
            {
                // Wooden fences get only the push. Their tag stays Props, so each later hit runs
                // this branch again.
                AddRigidbody(collide);
            }

        }
#endregion
        #region Water Tank
        else if (collide.gameObject.CompareTag("WaterTank"))
        {
            SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Rewards.waterTanker);
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.HITSOUND);
            AddRigidbody(collide);
            SingletonForScripts<QuestSystem>.Instance.CheckQuest("WaterTank");
            SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("请节约水 ！");
            SingeltonBase<EventHandler>.Instance.XpBarReward(Rewards.waterTanker);
            collide.gameObject.tag = "Untagged";
            StartCoroutine(SingletonForScripts<Refrences>.Instance.RepositioningOfObjects(position, rotation,
                    SingletonForScripts<Refrences>.Instance.WaterTanker, GameObjectType.nonMoveableObjects));
        }
        #endregion
        // cars
        if (collide.gameObject.CompareTag("MovingCar"))
            {
            // This if is tested after the chain above, not as part of it. Those branches only ever
            // set the tag to Untagged, so a prop hit cannot fall through into the car cases.
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.EXPLOSION);
            Object.Instantiate(SingletonForScripts<Refrences>.Instance.simple_Explosion, collide.gameObject.transform.position, Quaternion.identity);
            SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("燃烧的汽车");
            SingletonForScripts<QuestSystem>.Instance.CheckQuest("Car");
            SingeltonBase<EventHandler>.Instance.XpBarReward(Rewards.movingVehicle);
            collide.gameObject.GetComponent<MeshRenderer>().material.color = Color.black;
            // The car is marked dead and its own controller switched off. Its existing
            // ConstantForce and RotateObject then carry the wreck.
            collide.gameObject.GetComponent<CarControllerCartoon>().isDead = true;
            collide.gameObject.GetComponent<CarControllerCartoon>().enabled = false;
            // The int overload of Random.Range excludes the upper bound, so forward is 60–99 and
            // up is 160–219. For example, 75 forward and 200 up gives a force of length about 214
            // along this object's axes.
            collide.gameObject.GetComponent<ConstantForce>().force = transform.forward * Random.Range(60, 100) + transform.up * Random.Range(160, 220);
            collide.gameObject.GetComponent<RotateObject>().enabled = true;
            collide.gameObject.tag = "Untagged";

            StartCoroutine(SingletonForScripts<Refrences>.Instance.CancalConstantForce(collide));
            // Moving cars are not destroyed here; RepositioningMovingCars receives the same
            // collision object.
            StartCoroutine(SingletonForScripts<Refrences>.Instance.RepositioningMovingCars(collide));

            SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Rewards.movingVehicle);
            SingeltonBase<EventHandler>.Instance.TargetLeftTextVariations();
        }
        else if (collide.gameObject.CompareTag("Car"))
        {
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.EXPLOSION);
            // Parked cars have no Rigidbody or ConstantForce until hit. Both are added here, the
            // body with mass 10.
            collide.gameObject.AddComponent<Rigidbody>();
            collide.gameObject.GetComponent<Rigidbody>().mass = 10;
            collide.gameObject.AddComponent<ConstantForce>();
            Object.Instantiate(SingletonForScripts<Refrences>.Instance.simple_Explosion, collide.gameObject.transform.position, Quaternion.identity);
            SingletonForScripts<Refrences>.Instance.DestroyObjectTextAndAnimation("汽车损毁");
            // Swaps visuals: the first child's renderer is shown and the car's own is hidden, so
            // child 0 must carry a MeshRenderer.
            collide.gameObject.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = true; //car_wreck
            collide.gameObject.GetComponent<MeshRenderer>().enabled = false;
            collide.gameObject.GetComponent<ConstantForce>().force = transform.forward * Random.Range(60, 100) + transform.up * Random.Range(160, 220);
            collide.gameObject.GetComponent<RotateObject>().enabled = true;
            collide.gameObject.tag = "Untagged";
            SingletonForScripts<QuestSystem>.Instance.CheckQuest("Car");
            SingeltonBase<EventHandler>.Instance.XpBarReward(Rewards.staticVehicle);
            Destroy(collide.gameObject, destroyTime);
            StartCoroutine(SingletonForScripts<Refrences>.Instance.CancalConstantForce(collide));

            StartCoroutine(
                SingletonForScripts<Refrences>.Instance.
                    RepositioningOfObjects(collide.transform.position, collide.transform.rotation,
                                                 SingletonForScripts<Refrences>.Instance.Cars[Random.Range(0, SingletonForScripts<Refrences>.Instance.Cars.Length)],
                                                 GameObjectType.nonMoveableObjects));
            SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(Rewards.staticVehicle);
            SingeltonBase<EventHandler>.Instance.TargetLeftTextVariations();
        }
    }

    /// <summary>
    /// Adds a Rigidbody to the hit object and kicks it with an impulse of 20 along this object's
    /// forward, not along the contact normal. Branches that need a non-kinematic body or an extra
    /// push change the body after this call.
    /// </summary>
    void AddRigidbody(Collision collide)
    {
        collide.gameObject.AddComponent<Rigidbody>();
        collide.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 20, ForceMode.Impulse);
    }

    /// <summary>
    /// After destroyTime seconds, restores a train. Its tag goes back to Train so it can match
    /// again, its rotation is reset to identity, index is set to 0, it is moved to startPosition,
    /// and its TrainController is re-enabled.
    /// </summary>
    IEnumerator RepositionTrain(Collider collide)
    {
        yield return new WaitForSeconds(destroyTime);
        collide.gameObject.tag = "Train";
        collide.transform.rotation = Quaternion.identity;
        var trainController = collide.gameObject.GetComponent<TrainController>();
        trainController.index = 0;
        trainController.transform.position = trainController.startPosition;
        trainController.enabled = true;
    }
}
