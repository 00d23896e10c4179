// The start: the gameplay scene, one hit for each argument ("Tag" or "Tag:ObjectName"), then 61
// seconds of frames and what came back in them.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        GameplayScene scene = new GameplayScene();
        // Started by its own zero-second frame before any hit.
        new GameObject("UnityAds").AddComponent<UnityAdsExample>();
        Host.Frame(0f);
        List<GameObject> props = new List<GameObject>();
        foreach (string argument in args)
        {
            props.Add(scene.Hit(argument));
            // Printed straight after the hit and before any frame, so nothing that waits on frames
            // has happened yet.
            Console.WriteLine(argument + ": \"" + scene.message.text + "\", XP " + scene.xp.text + ", target \"" + scene.target.text
                + "\", quest \"" + scene.quest.text + "\", " + GameManager.Instance.currentState
                + (scene.driveButton.activeSelf ? ", drive button shown" : ""));
        }
        // Objects alive now are set aside, so the listing after the frames shows only objects
        // created during them, plus moving cars and trains that still exist.
        List<GameObject> before = Host.Objects.ToList();
        // 122 frames of 0.5 seconds make the 61 seconds.
        for (int frame = 0; frame < 122; frame++)
        {
            Host.Frame(0.5f);
        }
        Console.WriteLine("After 61 seconds:");
        foreach (GameObject gameObject in Host.Objects.Except(before).Concat(props.Where(prop => prop && (prop.tag == "MovingCar" || prop.tag == "Train"))))
        {
            Console.WriteLine("  " + gameObject.name + " (" + gameObject.tag + ") at " + gameObject.transform.position);
        }
    }
}
