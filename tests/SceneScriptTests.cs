/*
 * Checks single scene scripts, each on its own new GameObject in a fresh GameplayScene: the
 * rate-us dialog's buttons, the player's spawn, the water splash, text fading and tempScript's
 * sprites. A Host.Frame runs after the components are added, so start-up code has run and queued
 * destroys have happened before the asserts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneScriptTests
{
    [Fact]
    public void RateUsYesOpensTheRatingScreenAndNoResumesTheGame()
    {
        new GameplayScene();
        RateUsConfirmationListener dialog = new GameObject("RateUs").AddComponent<RateUsConfirmationListener>();
        dialog.onBtnYes();
        // Destroy only queues the dialog, so a frame has to pass before it reads as false.
        Host.Frame(0f);
        Assert.False(dialog);
        Assert.Contains(Host.Objects, o => o.name == "LevelRateUs(Clone)");

        // Sound on, music off, both sources muted: after No, only the sound source is expected
        // unmuted, following the prefs.
        UserPrefs.isSound = true;
        UserPrefs.isMusic = false;
        SoundManager sound = SoundManager.Instance;
        sound.soundSource.mute = true;
        sound.musicSource.mute = true;
        dialog = new GameObject("RateUs").AddComponent<RateUsConfirmationListener>();
        dialog.onBtnNo();
        Host.Frame(0f);
        Assert.False(dialog);
        Assert.False(sound.soundSource.mute);
        Assert.True(sound.musicSource.mute);
        Assert.Equal(1, PlayerPrefs.GetInt("isRatesUS", 0));
        Assert.Equal(GameManager.GameState.LEVELCOMPLETE, GameManager.Instance.currentState);
        Assert.Equal("LevelComplete", sound.soundSource.played.Last().name);
        // isMusic is shared static state, so it is set back for later tests.
        UserPrefs.isMusic = true;
    }

    [Fact]
    public void PlayerStartsAtTheSpawnPoint()
    {
        GameplayScene scene = new GameplayScene();
        Transform spawn = GameObject.FindWithTag("spawnPositions").transform.FindChild("spawnpos");
        Assert.Equal(spawn.position, scene.player.transform.position);
        // Rules out a pass where both the spawn point and the player sit at the origin.
        Assert.NotEqual(Vector3.zero, scene.player.transform.position);
    }

    [Fact]
    public void SplashPlaysOnceInWaterAndStopsOnGround()
    {
        new GameplayScene();
        BoxCollider water = GameObject.FindWithTag("water").GetComponent<BoxCollider>();
        BoxCollider ground = new GameObject("Ground") { tag = "ground" }.AddComponent<BoxCollider>();
        GameObject car = new GameObject("Jeep");
        CarWaterGroundSwitch splash = car.AddComponent<CarWaterGroundSwitch>();
        splash.p1 = car.AddComponent<ParticleSystem>();
        splash.p2 = car.AddComponent<ParticleSystem>();
        // Lets the splash script start before any contact.
        Host.Frame(0f);
        car.SendMessage("OnTriggerStay", water);
        Assert.True(splash.p1.isPlaying && splash.p2.isPlaying);
        Assert.Equal(new Vector3(0f, -0.6f, 0f), water.center);
        // With p1 stopped by hand, a second water contact must not restart it: the splash plays
        // once.
        splash.p1.Stop();
        car.SendMessage("OnTriggerStay", water);
        Assert.False(splash.p1.isPlaying);
        car.SendMessage("OnTriggerStay", ground);
        Assert.False(splash.p2.isPlaying);
        Assert.Equal(Vector3.zero, water.center);
        // Once the script is disabled, water contact changes neither particles nor collider.
        splash.enabled = false;
        car.SendMessage("OnTriggerStay", water);
        Assert.False(splash.p1.isPlaying);
        Assert.Equal(Vector3.zero, water.center);
    }

    [Fact]
    public void TextFadesByItsSpeedEachFrame()
    {
        new GameplayScene();
        GameObject text = new GameObject("LevelText");
        Material material = text.AddComponent<MeshRenderer>().material;
        text.AddComponent<fadeOutText>();
        Host.Frame(0.02f);
        Host.Frame(0.02f);
        Host.Frame(0.02f);
        // From the material's alpha of 1, three 0.02 s frames end at 0.97 within 4 places, 0.01
        // per frame.
        Assert.Equal(0.97f, material.color.a, 4);
    }

    [Fact]
    public void ImagesTakeTheirSpritesByObjectName()
    {
        new GameplayScene();
        Texture2D img1 = new Texture2D(512, 512);
        Texture2D img4 = new Texture2D(300, 100);
        // ToArray builds the five objects once, before the frame; a lazy query would make new ones
        // each time it was read.
        Image[] images = new[] { "img1", "img2", "img3", "img4", "banner" }.Select(name =>
        {
            GameObject image = new GameObject(name);
            tempScript script = image.AddComponent<tempScript>();
            script.img1 = img1;
            script.img2 = new Texture2D(64, 64);
            script.img3 = new Texture2D(64, 64);
            script.img4 = img4;
            return image.AddComponent<Image>();
        }).ToArray();
        images[1].sprite = Sprite.Create(new Texture2D(128, 96), new Rect(0f, 0f, 128f, 96f), new Vector2(0.5f, 0.5f));
        Host.Frame(0f);
        // img1 and img3 get 250x200 sprites over img1, img4 its full 300x100; img2 keeps its prior
        // 128x96 size but over img1, and the banner gets none.
        Assert.Equal(new[] { 250f, 128f, 250f, 300f }, images.Take(4).Select(image => image.sprite.rect.width));
        Assert.Equal(new[] { 200f, 96f, 200f, 100f }, images.Take(4).Select(image => image.sprite.rect.height));
        Assert.Equal(new[] { img1, img1, img1, img4 }, images.Take(4).Select(image => image.sprite.texture));
        // Each object's own textures are resized: img2 to width 128, img3 to height 200.
        Assert.Equal(128, images[1].GetComponent<tempScript>().img2.width);
        Assert.Equal(200, images[2].GetComponent<tempScript>().img3.height);
        Assert.Null(images[4].sprite);
    }
}
