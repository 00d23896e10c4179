/*
 * Drives a GameplayScene by hitting named props, then reads the shown message, the XP text and the
 * hit objects' tags, bodies and positions. One test runs a level up to its score target; another
 * feeds QuestSystem.CheckQuest directly. Quest, level and scene state are static, so each test
 * sets what it needs first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scene, UserPrefs and the ad listeners are static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PropHitTests
{
    [Fact]
    public void ProjectileHitsScoreBreakAndRespawnProps()
    {
        // Quest 13 from zero progress, so the single step asserted after the fence hit comes from
        // that hit.
        UserPrefs.currentQuest = 13;
        UserPrefs.questProgress = 0;
        GameplayScene scene = new GameplayScene();
        GameObject fence = scene.Hit("Fence");
        Assert.Equal("边界被破坏", scene.message.text);
        Assert.Equal("30", scene.xp.text);
        Assert.Equal("Untagged", fence.tag);
        Assert.NotEqual(Vector3.zero, fence.GetComponent<Rigidbody>().velocity);
        Assert.Equal(1, UserPrefs.questProgress);

        GameObject signalPole = scene.Hit("Pole:SignalPole");
        // The standing position is kept before the pole is moved, so the final respawn check
        // proves the new pole takes the original spot, not the moved one.
        Vector3 stood = signalPole.transform.position;
        signalPole.transform.position = new Vector3(0f, 40f, 0f);
        Assert.Equal("交通干扰", scene.message.text);
        Assert.Equal(30 + Constants.Rewards.trafficPole, Xp(scene));
        scene.Hit("Pole:LampPole");
        Assert.Equal("为什么是灯杆？", scene.message.text);

        GameObject human = scene.Hit("HumanAI");
        Assert.False(human.GetComponent<Animator>().enabled);
        Assert.False(human.transform.GetChild(0).GetComponent<Rigidbody>().isKinematic);
        Assert.Equal("HumanAI", human.tag);
        GameObject container = scene.Hit("Container");
        int xp = Xp(scene);
        // Strike on an already hit container pays its reward again; on the swing it pays nothing.
        scene.Strike(container);
        Assert.Equal(xp + Constants.Rewards.container, Xp(scene));
        GameObject swing = scene.Hit("Props:RotaingJhoola");
        xp = Xp(scene);
        scene.Strike(swing);
        Assert.Equal(xp, Xp(scene));

        scene.projectile.transform.localPosition = Vector3.zero;
        // One frame as long as Constants.destroyTime: the projectile returns to its BehaveAsPlayer
        // position, and only the signal pole, lamp pole and swing come back, as clones in that
        // order.
        Host.Frame(Constants.destroyTime);
        Assert.Equal(scene.projectile.GetComponent<BehaveAsPlayer>().position, scene.projectile.transform.localPosition);
        Assert.Equal(new[] { "TrafficPole(Clone)", "SimplePole(Clone)", "RotatingSwing(Clone)" }, Host.Objects.Where(o => o.name.EndsWith("(Clone)")).Select(o => o.name));
        Assert.Equal(stood, Host.Objects.First(o => o.name == "TrafficPole(Clone)").transform.position);
    }

    [Fact]
    public void LevelCompletesOnceWhenTheScoreFirstReachesItsTarget()
    {
        Variables.selectedLevel = 1;
        GameplayScene scene = new GameplayScene();
        scene.Hit("Fuel_Machine");
        scene.Hit("HumanAI");
        Assert.Equal("还需" + (300 - Constants.Rewards.fuel_machine - Constants.Rewards.humans) + "分", scene.target.text);
        // Level 1's target is 300: this brings the score to 299 - humans, so the next human hit
        // leaves it at 299 and the one after crosses 300.
        SingletonForScripts<Refrences>.Instance.LevelCompleteCheckUp(299 - Constants.Rewards.fuel_machine - 2 * Constants.Rewards.humans);
        scene.Hit("HumanAI");
        Assert.Equal(GameManager.GameState.GAMEPLAY, GameManager.Instance.currentState);
        scene.Hit("HumanAI");
        Assert.Equal(GameManager.GameState.LEVELCOMPLETE, GameManager.Instance.currentState);
        Assert.Equal("目标达成！", scene.target.text);
        // Back in GAMEPLAY, a further hit past the target must not complete again; LevelComplete
        // was played once.
        GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.GAMEPLAY);
        scene.Hit("HumanAI");
        Assert.Equal(GameManager.GameState.GAMEPLAY, GameManager.Instance.currentState);
        Assert.Single(SoundManager.Instance.soundSource.played, clip => clip.name == "LevelComplete");
        Variables.selectedLevel = 0;
    }

    [Fact]
    public void QuestRowsCountTheirOwnObjectPayAndAdvance()
    {
        UserPrefs.currentQuest = 0;
        UserPrefs.questProgress = 0;
        GameplayScene scene = new GameplayScene();
        QuestSystem quests = SingletonForScripts<QuestSystem>.Instance;
        quests.CheckQuest("Car");
        Assert.Equal(0, UserPrefs.questProgress);
        // Quest 0 ignores a Car check, and nothing has written the xp text yet.
        Assert.Null(scene.xp.text);
        quests.CheckQuest("Human");
        Assert.Equal("100", scene.xp.text);
        Assert.Equal(1, PlayerPrefs.GetInt("currentQuest", 0));
        quests.CheckQuest("Car");
        Assert.Equal("摧毁一辆车 1/5", scene.quest.text);
        // Setting currentQuest directly keeps progress at 1, so one Car check makes it 2.
        UserPrefs.currentQuest = 27;
        quests.CheckQuest("Car");
        Assert.Equal(2, UserPrefs.questProgress);
    }

    /// <summary>
    /// int.Parse throws on null, so call this only after a hit has written the xp text.
    /// </summary>
    static int Xp(GameplayScene scene)
    {
        return int.Parse(scene.xp.text);
    }
}
