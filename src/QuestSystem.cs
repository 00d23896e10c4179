/*
 * Tracks one quest at a time from the rows of Constants.questCounter: column 0 is the shown text,
 * 1 the object name, 2 the count needed and 3 the XP reward. Start shows the saved quest. Each
 * CheckQuest for the matching object raises progress and saves; reaching the count pays XP through
 * EventHandler and moves to the next row, wrapping from the last row to row 0.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Runs the quests of Constants.questCounter in order, from the one kept in UserPrefs.
/// </summary>
public class QuestSystem : MonoBehaviour
{
    // questCounter names each quest's object in Chinese; the callers pass English names.
    static readonly Dictionary<string, string> objectNames = new Dictionary<string, string>
    {
        {"人类", "Human"}, {"车辆", "Car"}, {"汽车", "Car"}, {"火车", "Train"}, {"水箱", "WaterTank"},
        {"足球", "Football"}, {"篮球", "Basketball"}, {"旋转翼", "RotatingSwing"}, {"加油站", "GasStation"},
        {"垃圾箱", "Dumpster"}, {"交通锥", "TrafficCone"}, {"围栏", "Fence"}, {"消防栓", "Hydrant"},
        {"灯杆", "SimplePole"}, {"交通杆", "TrafficPoles"}, {"保龄球", "BowlingPin"}, {"垃圾桶", "Trashcan"},
        {"板凳", "Bench"}, {"广告牌", "BillBoard"}
    };

    public Text questText;

    void Start()
    {
        ShowQuest();
    }

    public void CheckQuest(string objectName)
    {
        int quest = UserPrefs.currentQuest;
        string questObject;
        // A name missing from the table, or one that is not the quest's object, changes nothing
        // and saves nothing.
        if (!objectNames.TryGetValue(Constants.questCounter[quest, 1], out questObject) || questObject != objectName)
        {
            return;
        }
        UserPrefs.questProgress++;
        if (UserPrefs.questProgress >= int.Parse(Constants.questCounter[quest, 2]))
        {
            SingeltonBase<EventHandler>.Instance.XpBarReward(int.Parse(Constants.questCounter[quest, 3]));
            UserPrefs.currentQuest = (quest + 1) % Constants.questCounter.GetLength(0);
            UserPrefs.questProgress = 0;
        }
        UserPrefs.Save();
        ShowQuest();
    }

    void ShowQuest()
    {
        questText.text = Constants.questCounter[UserPrefs.currentQuest, 0] + " " + UserPrefs.questProgress + "/" + Constants.questCounter[UserPrefs.currentQuest, 2];
    }
}
