/*
 * Holds the scene's prefabs, car list, message text and level score. LevelCompleteCheckUp adds
 * points and, once the level's target is met, switches GameManager to LEVELCOMPLETE with its
 * sound. The iterators, run as coroutines, wait Constants.destroyTime before placing a prefab copy
 * or restoring a wrecked moving car, or wait flightTime before zeroing a wreck's constant force.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// The scene's prefabs and message text, and the level's score.
/// </summary>
public class Refrences : MonoBehaviour
{
    public GameObject TrafficPole;
    public GameObject SimplePole;
    public GameObject VLC;
    public GameObject FireHydrant;
    public GameObject Dumpster;
    public GameObject Bench;
    public GameObject Trashcan;
    public GameObject BrilaroBoard;
    public GameObject FootballPole;
    public GameObject BasketballPole;
    public GameObject FuelMachines;
    public GameObject RotatingSwing;
    public GameObject KidsSwing;
    public GameObject WaterTanker;
    public GameObject simple_Explosion;
    public GameObject[] Cars;
    public Text messageText;
    public float flightTime = 1f;
    public int score;
    /// <summary>
    /// A latch, so the completion sound and state change happen once: with a target of 10, points
    /// of 6 then 5 give a score of 11 and fire it, and later points only add to the score.
    /// </summary>
    bool levelCompleted;

    public void DestroyObjectTextAndAnimation(string message)
    {
        messageText.text = message;
        // Needs an Animator on the message object.
        messageText.GetComponent<Animator>().SetTrigger("Show");
    }

    public void LevelCompleteCheckUp(int points)
    {
        score += points;
        if (!levelCompleted && score >= Constants.targetsPerLevel[0, Variables.selectedLevel])
        {
            levelCompleted = true;
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
        }
    }

    public IEnumerator RepositioningOfObjects(Vector3 position, Quaternion rotation, GameObject prefab, Variables.GameObjectType type)
    {
        yield return new WaitForSeconds(Constants.destroyTime);
        Instantiate(prefab, position, rotation);
    }

    // The projectile reports a Collision, the face trigger a Collider: both name the wrecked car.
    public IEnumerator RepositioningMovingCars(Collider collide)
    {
        // Both overloads reduce the contact to the car's GameObject, so either kind of contact
        // starts the same restore.
        return RepositioningMovingCars(collide.gameObject);
    }

    public IEnumerator RepositioningMovingCars(Collision collide)
    {
        return RepositioningMovingCars(collide.gameObject);
    }

    IEnumerator RepositioningMovingCars(GameObject car)
    {
        yield return new WaitForSeconds(Constants.destroyTime);
        // Restores the tag, an upright rotation and a stopped spin, then clears isDead and
        // re-enables the controller; a car without RotateObject or CarControllerCartoon throws
        // here.
        car.tag = "MovingCar";
        car.transform.rotation = Quaternion.identity;
        car.GetComponent<RotateObject>().enabled = false;
        CarControllerCartoon controller = car.GetComponent<CarControllerCartoon>();
        controller.isDead = false;
        controller.enabled = true;
    }

    public IEnumerator CancalConstantForce(Collider collide)
    {
        return CancalConstantForce(collide.gameObject);
    }

    public IEnumerator CancalConstantForce(Collision collide)
    {
        return CancalConstantForce(collide.gameObject);
    }

    IEnumerator CancalConstantForce(GameObject wreck)
    {
        yield return new WaitForSeconds(flightTime);
        wreck.GetComponent<ConstantForce>().force = Vector3.zero;
    }
}
