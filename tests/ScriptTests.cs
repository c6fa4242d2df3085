/*
 * Unit tests drive the game's scripts through the stub engine: each test builds its objects,
 * advances 0.1 s frames with Run, and checks positions, Animator bools, static flags or console
 * output. The constructor empties the behaviour list before each test, but Time.time, frameCount
 * and the static game flags carry over between tests. The promo test downloads over real HTTP and
 * fetches the list again to check the script's pick.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using Xunit;

// One class, so that the tests run one at a time: the engine and the scripts keep static state.
public class ScriptTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this runs before every test.
    /// </summary>
    public ScriptTests() => Engine.NewScene();

    static GameObject Place(string name, float x, float y, float z)
    {
        var placed = new GameObject(name);
        placed.transform.position = new Vector3(x, y, z);
        return placed;
    }

    static void Run(int frames)
    {
        for (var i = 0; i < frames; i++)
            Engine.Frame(0.1f);
    }

    /// <summary>
    /// The tag is set on the new object, so the receiving script sees it through the collider's
    /// gameObject.
    /// </summary>
    static Collider Trigger(string tag) => new GameObject(tag) { tag = tag }.AddComponent<Collider>();

    [Fact]
    public void CameraEndsBehindTheTargetAlongItsYawAndStaysWithoutOne()
    {
        var helicopter = Place("helicopter", 5, 10, 5);
        helicopter.transform.eulerAngles = new Vector3(0, 90, 0);
        var camera = new GameObject("camera").AddComponent<SmoothFollow>();
        var idle = Place("idle camera", 1, 2, 3).AddComponent<SmoothFollow>();
        foreach (var (field, value) in new (string, object)[] { ("target", helicopter.transform), ("rotationDamping", 3f), ("heightDamping", 2f) })
            typeof(SmoothFollow).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(camera, value);

        Run(1);
        Assert.Equal(3f, camera.transform.position.y, 3);
        Run(60);
        // Comparing text rounded to two places absorbs float error from damping; the expected
        // point is 10 back along -x from the helicopter at x 5, since a yaw of 90 turns forward to
        // +x, and 5 above it.
        Assert.Equal("(-5.00, 15.00, 5.00)", camera.transform.position.ToString());
        Assert.Equal(new Vector3(1, 2, 3), idle.transform.position);
    }

    [Fact]
    public void WalkerReachesItsTargetWalking()
    {
        var walker = new GameObject("walker");
        var anim = walker.AddComponent<Animator>();
        var script = walker.AddComponent<walk>();
        script.target = Place("walk target", 3, 0, 4).transform;

        // The target is 5 from the origin (a 3-4-5 triangle), and after 1 s of frames the walker
        // must stand exactly on it.
        Run(10);
        Assert.Equal(script.target.position, walker.transform.position);
        Assert.True(anim.GetBool("Walk"));
    }

    [Fact]
    public void PassengerIsPickedUpByTheCageAndDroppedOff()
    {
        var control = new GameObject("helicopter control");
        var man = new GameObject("passenger");
        var anim = man.AddComponent<Animator>();
        var passenger = man.AddComponent<passengermvmnt>();
        passenger.helicoptercontrol = control;
        passenger.target = Place("cage", 0, 0, 5).transform;
        passenger.target1 = Place("drop point", 0, 0, 10).transform;
        Cage.drop = true;
        Taxi.park = 1;
        Cage.pickpatient = true;
        Run(1);
        // One frame of 0.1 s moves the passenger 0.5 toward the cage at z 5, which is 5 units a
        // second.
        Assert.Equal(new Vector3(0, 0, 0.5f), man.transform.position);
        Assert.True(anim.GetBool("Walk"));
        Assert.False(control.activeSelf);
        man.SendMessage("OnTriggerEnter", Trigger("Player"));
        Assert.Equal(1, passengermvmnt.manreceive);
        Assert.True(control.activeSelf);
        Assert.False(Cage.pickpatient);
        Assert.Equal(0, Taxi.park);

        Cage.end = true;
        Run(20);
        Assert.Equal(passenger.target1.position, man.transform.position);
        Assert.False(Cage.drop);
        man.SendMessage("OnTriggerEnter", Trigger("droptarget"));
        Assert.Equal(1, passengermvmnt.passdrop);
    }

    [Fact]
    public void WinPlaysOnceAndFailWaitsOutItsFiveSeconds()
    {
        var sounds = new GameObject("sounds");
        sounds.AddComponent<AudioSource>();
        sounds.AddComponent<soundEffects>();
        var played = new StringWriter();
        Console.SetOut(played);
        // Counts the clip's plays in the captured output: n matches split the text into n + 1
        // pieces.
        int Plays(string clip) => played.ToString().Split("plays " + clip).Length - 1;
        gameplay.gameEnd = true;
        Run(3);
        Assert.False(gameplay.gameEnd);
        Assert.Equal(1, Plays("win"));

        gameplay.lvlfail = true;
        Run(1);
        Assert.False(gameplay.lvlfail);
        Assert.Equal(1, Plays("fail"));
        gameplay.lvlfail = true;
        // 48 frames are 4.8 s since the flag was set again, so it must still be set; 4 more reach
        // 5.2 s, when it must be cleared and fail played a second time.
        Run(48);
        Assert.True(gameplay.lvlfail);
        Run(4);
        Assert.False(gameplay.lvlfail);
        Assert.Equal(2, Plays("fail"));
    }

    [Fact]
    public void PromoShowsTheDrawnRecordWithItsIcon()
    {
        var promo = new GameObject("promo").AddComponent<readTxtURL>();
        promo.btnObject = new GameObject("button");
        promo.btnObject1 = new GameObject("button 1");
        var images = new[] { promo.btnObject.AddComponent<Image>(), promo.btnObject1.AddComponent<Image>() };

        Run(4);
        var records = new WWW("http://www.promo-host.example/titles.txt").text;
        Assert.Contains($"{promo.rndNumber}|{promo.appTitle}|{promo.linkURL}|{promo.iconURL}", records);
        var icon = new WWW(promo.iconURL).texture;
        foreach (var image in images)
        {
            Assert.True(image.gameObject.activeSelf);
            Assert.Equal(new Rect(0, 0, icon.width, icon.height), image.sprite.rect);
        }
    }
}
