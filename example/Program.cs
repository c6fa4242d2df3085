// The start: does the engine's part for one level. It builds the scene with the values that the
// level's inspector would give, runs the frames, and sets the flags that the rest of the game would.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

// Clears the engine's list of behaviours so that only those added below get Start, Update and
// coroutines; frameCount and Time.time are not reset.
Engine.NewScene();
var helicopter = Place("helicopter", 0, 10, 0);
// The collider sent to the passenger at the first trigger belongs to this object, so the receiving
// script sees this tag.
helicopter.tag = "Player";
helicopter.transform.eulerAngles = new Vector3(0, 90, 0);
// The camera object is never placed, so it starts at the origin.
var camera = new GameObject("camera").AddComponent<SmoothFollow>();
// The engine's loader fills private serialized fields.
foreach (var (field, value) in new (string, object)[] { ("target", helicopter.transform), ("rotationDamping", 3f), ("heightDamping", 2f) })
    typeof(SmoothFollow).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(camera, value);

var walker = new GameObject("walker");
// Each Animator is added before the script on the same object: AddComponent runs Awake at once, so
// a script that fetches its Animator in Awake finds it only if it is already there.
var walkerAnim = walker.AddComponent<Animator>();
// The target is assigned after Awake has run but before the first frame calls Start.
walker.AddComponent<walk>().target = Place("walk target", 3, 0, 4).transform;

var control = new GameObject("helicopter control");
var dropPoint = Place("drop point", 4, 0, 9);
dropPoint.tag = "droptarget";
var man = new GameObject("passenger");
var manAnim = man.AddComponent<Animator>();
var passenger = man.AddComponent<passengermvmnt>();
passenger.helicoptercontrol = control;
passenger.target = Place("cage", 4, 0, 3).transform;
passenger.target1 = dropPoint.transform;

var promo = new GameObject("promo").AddComponent<readTxtURL>();
promo.btnObject = new GameObject("button");
promo.btnObject1 = new GameObject("button 1");
var icon = promo.btnObject.AddComponent<Image>();
promo.btnObject1.AddComponent<Image>();

var sounds = new GameObject("sounds");
sounds.AddComponent<AudioSource>();
sounds.AddComponent<soundEffects>();

// These flags are static, so they are set on the types; no Taxi or Cage object exists in the
// scene.
Taxi.park = 1;
Cage.pickpatient = true;
// Each frame lasts 0.1 s, so 12 frames advance Time.time by 1.2 s.
Run(12);
Console.WriteLine($"camera at {camera.transform.position} facing {camera.transform.eulerAngles}");
Console.WriteLine($"walker at {walker.transform.position}, Walk {walkerAnim.GetBool("Walk")}");
Console.WriteLine($"passenger at the cage {man.transform.position}, Walk {manAnim.GetBool("Walk")}, helicopter control {control.activeSelf}");
// SendMessage calls OnTriggerEnter on each component of the passenger with the helicopter's
// collider, and starts any returned enumerator as a coroutine.
man.SendMessage("OnTriggerEnter", helicopter.AddComponent<Collider>());
Console.WriteLine($"Player trigger: manreceive {passengermvmnt.manreceive}, helicopter control {control.activeSelf}, Cage.pickpatient {Cage.pickpatient}, Taxi.park {Taxi.park}");

Cage.drop = true;
Cage.end = true;
Run(14);
Console.WriteLine($"passenger at the drop point {man.transform.position}, Cage.drop {Cage.drop}");
man.SendMessage("OnTriggerEnter", dropPoint.AddComponent<Collider>());
Console.WriteLine($"droptarget trigger: passdrop {passengermvmnt.passdrop}");

Console.WriteLine($"promo: '{promo.appTitle}' {promo.linkURL}, icon {icon.sprite?.rect.width}x{icon.sprite?.rect.height}, buttons active {promo.btnObject.activeSelf}/{promo.btnObject1.activeSelf}");
promo.onClickLink();

gameplay.gameEnd = true;
Run(2);
gameplay.lvlfail = true;
Run(1);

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
