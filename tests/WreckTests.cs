/*
 * Tests the wreck and drive-trigger behaviour of a gameplay scene by touching or hitting tagged
 * targets and checking the effects right away: the animator trigger, the message, the XP text,
 * forces and which components are enabled. Each test then advances simulated time with Host.Frame
 * to check what has happened once Constants.destroyTime has passed. UserPrefs.currentQuest and
 * EventHandler.Instance are static and persist across tests, so some tests reset them before they
 * build the scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WreckTests
{
    [Fact]
    public void MovingCarIsWreckedLaunchedAndBackInService()
    {
        // The quest index is static and outlives a single test, so it is reset before the scene
        // reads it.
        UserPrefs.currentQuest = 0;
        GameplayScene scene = new GameplayScene();
        GameObject car = scene.Target("MovingCar", "MovingCar");
        // With the player's y at 1, the touch is expected to play CarRollUp and to push the player
        // backwards (negative z). The second touch below uses y 0 and leaves the velocity at zero.
        scene.player.GetComponent<PlayerController>().y = 1f;
        scene.Touch(car);
        Assert.Equal("CarRollUp", scene.player.GetComponent<Animator>().trigger);
        Assert.True(scene.player.GetComponent<Rigidbody>().velocity.z < 0f);
        Assert.Equal(car.transform.position, Host.Objects.Single(o => o.name == "simple_Explosion(Clone)").transform.position);
        Assert.Equal("Burning Car", scene.message.text);
        Assert.Equal(Constants.Rewards.movingVehicle, int.Parse(scene.xp.text));
        Assert.Equal(Color.black, car.GetComponent<MeshRenderer>().material.color);
        CarControllerCartoon controller = car.GetComponent<CarControllerCartoon>();
        Assert.True(controller.isDead && !controller.enabled && car.GetComponent<RotateObject>().enabled);
        // The launch force is checked only against lower bounds: z must be at least 60 and y at
        // least 160.
        Vector3 force = car.GetComponent<ConstantForce>().force;
        Assert.True(force.z >= 60f && force.y >= 160f);

        // After one second the constant force must be cleared. The later frame adds destroyTime
        // minus 1, so the restore checks run exactly destroyTime after the touch.
        Host.Frame(1f);
        Assert.Equal(Vector3.zero, car.GetComponent<ConstantForce>().force);
        Host.Frame(Constants.destroyTime - 1f);
        Assert.Equal("MovingCar", car.tag);
        Assert.Equal(Quaternion.identity, car.transform.rotation);
        Assert.True(!controller.isDead && controller.enabled && !car.GetComponent<RotateObject>().enabled);

        // Velocity and y are zeroed so that the check after the next touch shows that no launch
        // happened.
        scene.player.GetComponent<Rigidbody>().velocity = Vector3.zero;
        scene.player.GetComponent<PlayerController>().y = 0f;
        scene.Touch(scene.Target("MovingCar", "Taxi"));
        Assert.Equal(Vector3.zero, scene.player.GetComponent<Rigidbody>().velocity);
        Assert.True(scene.Hit("MovingCar").GetComponent<CarControllerCartoon>().isDead);
        Assert.Equal("燃烧的汽车", scene.message.text);
    }

    [Fact]
    public void StaticCarIsWreckedThenReplaced()
    {
        GameplayScene scene = new GameplayScene();
        GameObject car = scene.Target("Car", "Car");
        Vector3 stood = car.transform.position;
        scene.Touch(car);
        Assert.Equal(10f, car.GetComponent<Rigidbody>().mass);
        Assert.NotEqual(Vector3.zero, car.GetComponent<ConstantForce>().force);
        Assert.True(car.transform.GetChild(0).GetComponent<MeshRenderer>().enabled);
        Assert.False(car.GetComponent<MeshRenderer>().enabled);
        Assert.Equal("Collision", scene.player.GetComponent<Animator>().trigger);
        Assert.Equal("Car Wrecked", scene.message.text);

        // Once destroyTime has passed, the wrecked car is destroyed. Single requires exactly one
        // Sedan or Pickup clone, placed where the car stood.
        Host.Frame(Constants.destroyTime);
        Assert.True(car == null);
        GameObject replacement = Host.Objects.Single(o => o.name == "Sedan(Clone)" || o.name == "Pickup(Clone)");
        Assert.Equal(stood, replacement.transform.position);
    }

    [Fact]
    public void TrainIsWreckedThenBackOnItsRoute()
    {
        UserPrefs.currentQuest = 0;
        GameplayScene scene = new GameplayScene();
        GameObject train = scene.Hit("Train");
        TrainController controller = train.GetComponent<TrainController>();
        Assert.False(controller.enabled);
        Assert.NotEqual(Vector3.zero, train.GetComponent<ConstantForce>().force);
        Assert.Equal("Train Wreck", scene.message.text);
        Assert.Equal(Constants.Rewards.train, int.Parse(scene.xp.text));
        Assert.Equal("Untagged", train.tag);
        Vector3 start = train.transform.position;
        // The train is moved away and its index is set to 1, so the reset after destroyTime can be
        // seen to restore the start position and index 0.
        train.transform.position = new Vector3(0f, 40f, 0f);
        controller.index = 1;

        Host.Frame(Constants.destroyTime);
        Assert.Equal("Train", train.tag);
        Assert.Equal(Quaternion.identity, train.transform.rotation);
        Assert.Equal(start, train.transform.position);
        Assert.True(controller.enabled && controller.index == 0);
        // One more second of frames must move the train off its start, which shows that its
        // controller is running again.
        Host.Frame(1f);
        Assert.NotEqual(start, train.transform.position);
    }

    [Fact]
    public void DriveTriggerOffersItsCarUnlessBoosted()
    {
        GameplayScene scene = new GameplayScene();
        EventHandler hud = EventHandler.Instance;
        // While the booster is active, hitting the trigger must not show the drive button.
        hud.boosterActive = true;
        GameObject trigger = scene.Hit("DriveTrigger");
        Assert.False(scene.driveButton.activeSelf);
        hud.boosterActive = false;
        scene.Touch(trigger);
        Assert.True(scene.driveButton.activeSelf);
        Assert.Same(trigger.transform.parent.gameObject, hud.carToDrive);
        // Sending OnTriggerExit to the face object must hide the button again.
        scene.face.SendMessage("OnTriggerExit", trigger.GetComponent<Collider>());
        Assert.False(scene.driveButton.activeSelf);
    }
}
