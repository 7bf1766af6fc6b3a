// The start: does the engine's part for the Menu, then for the shape puzzle of the Level1 it loads.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// Each call builds a new object holding its Transform and the one component T.
static T Make<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();

SceneManager.LoadScene("Menu");
var menuCamera = new GameObject("Main Camera") { tag = "MainCamera" };
menuCamera.AddComponent<Camera>();
menuCamera.AddComponent<CursorScript>();
menuCamera.AddComponent<CrosshairInteractionMenu>();
var play = Make<Menu_Play>("Play");
Engine.Frame();
Console.WriteLine($"Menu: cursor visible {Cursor.visible}, lock {Cursor.lockState}");
play.LoadScene("Level1"); // as the Play button's click does
Engine.Frame();
Console.WriteLine($"Scene: {SceneManager.GetActiveScene().name}, menu camera left behind: {Camera.main != null}");

// Level1: the player's camera looks along +z; the outer shape lies ahead, the inner one to the right.
var player = new GameObject("Player Camera") { tag = "MainCamera" };
player.AddComponent<Camera>();
var crosshair = player.AddComponent<CrosshairInteraction1>();
crosshair.pzl1 = Make<AudioSource>("pzl1");
crosshair.pzl2 = Make<AudioSource>("pzl2");
crosshair.pzl3 = Make<AudioSource>("pzl3");
GameObject Shape(string name, Vector3 position, float z)
{
    var shape = new GameObject(name) { tag = "Puzzle3" };
    shape.AddComponent<Collider>().size = new Vector3(0.1f, 0.1f, 0.1f);
    shape.transform.position = position;
    shape.transform.rotation = Quaternion.Euler(0, 0, z);
    return shape;
}
var solved = Make<Puzzle3Solved>("Puzzle3Solved");
solved.shapeExt = Shape("shape_ext", new Vector3(0, 0, 0.3f), 0);
solved.shapeInt = Shape("shape_int", new Vector3(0.3f, 0, 0), 35);
var lasergum = Make<Lasergum3>("Lasergum3");
lasergum._puzz3 = solved;
lasergum._laser3 = new GameObject("laser3");
lasergum.laser3 = Make<AudioSource>("laser3 sound");
Engine.Frame();

void Click(float yaw, int times)
{
    player.transform.rotation = Quaternion.Euler(0, yaw, 0);
    for (int i = 0; i < times; i++)
    {
        Input.PressMouseButton(0);
        // A press made while a shape still turns is ignored, so each press gets 35 frames for its
        // half-second turn to end.
        for (int frame = 0; frame < 35; frame++) Engine.Frame();
        Console.WriteLine($"outer z {solved.shapeExt.transform.eulerAngles.z}, inner z {solved.shapeInt.transform.eulerAngles.z}");
    }
}
// Facing +z aims at the outer shape. Each press turns a shape 45 degrees about z: four take the
// outer from 0 to 180, and two at yaw 90 take the inner from 35 to 125.
Click(0, 4);
Click(90, 2);
Console.WriteLine($"outer {solved.shext}, inner {solved.shinner}, solved {solved.pzl13}; laser shown {lasergum._laser3.activeSelf}, sound {lasergum.laser3.isPlaying}");
