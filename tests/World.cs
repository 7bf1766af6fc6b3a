using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty world and builds the objects that its scene would hold.</summary>
public abstract class World
{
    protected static readonly Vector3 Aside = new Vector3(5, 0.5f, 0);

    protected World() => Engine.Reset();

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    protected static void Seconds(float seconds) => Frames((int)(seconds * 60));

    /// <summary>Fills the public fields that the test leaves empty: a fresh object, components on an inactive one.</summary>
    protected static T Wire<T>(T component) where T : Component
    {
        foreach (var field in component.GetType().GetFields().Where(f => f.GetValue(component) == null))
            if (field.FieldType == typeof(GameObject)) field.SetValue(component, new GameObject(field.Name));
            else if (typeof(Component).IsAssignableFrom(field.FieldType))
            {
                var holder = new GameObject(field.Name);
                field.SetValue(component, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(field.FieldType).Invoke(holder, null));
                holder.SetActive(false);
            }
        return component;
    }

    protected static T Make<T>(string name = null, string tag = "Untagged") where T : Component =>
        Wire(new GameObject(name ?? typeof(T).Name) { tag = tag }.AddComponent<T>());

    /// <summary>A box (size 0.1 unless given) at the position.</summary>
    protected static GameObject Box(string name, string tag, Vector3 position = default, float size = 0.1f)
    {
        var box = new GameObject(name) { tag = tag };
        box.AddComponent<Collider>().size = new Vector3(size, size, size);
        box.transform.position = position;
        return box;
    }

    /// <summary>A clickable box tagged and named alike, posed by the Euler angles given.</summary>
    protected static GameObject Piece(string tag, float x, float y, float z)
    {
        var piece = Box(tag, tag);
        piece.transform.rotation = Quaternion.Euler(x, y, z);
        return piece;
    }

    /// <summary>Puts the object on the camera's forward line, 0.25 ahead of its near face.</summary>
    protected static void InReach(GameObject target)
    {
        var camera = Camera.main.transform;
        target.transform.position = camera.position + camera.forward * (0.25f + target.GetComponent<Collider>().size.z / 2);
    }

    /// <summary>A click on the object in reach, then it goes back to its place.</summary>
    protected static void Click(GameObject target)
    {
        var home = target.transform.position;
        InReach(target);
        Input.PressMouseButton(0);
        Engine.Frame();
        target.transform.position = home;
    }

    /// <summary>Clicks and waits out the half-second turn, as many times as given.</summary>
    protected static void Turn(GameObject piece, int times = 1)
    {
        for (int i = 0; i < times; i++)
        {
            Click(piece);
            Frames(35);
        }
    }

    protected static void Type(string text, KeyCode key, TMPro.TMP_InputField field)
    {
        field.text = text;
        Input.PressKey(key);
        Engine.Frame();
    }

    protected static void WalkTo(GameObject body, Vector3 position)
    {
        body.transform.position = position;
        Engine.Frame();
    }

    /// <summary>
    /// The player as the levels hold it, standing on a solid floor whose top is at the height given:
    /// a controller, a child camera tagged MainCamera, Holder ahead of it, and the player scripts.
    /// </summary>
    protected static NewPlayerMovement Player(float floorTop = 0)
    {
        Box("floor", "Untagged", new Vector3(0, floorTop - 0.5f, 0), 1).GetComponent<Collider>().size = new Vector3(40, 1, 40);
        var body = new GameObject("Player") { tag = "Player" };
        body.transform.position = new Vector3(0, floorTop + 0.5f, 0);
        var camera = new GameObject("Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.parent = body.transform;
        camera.transform.position = body.transform.position + new Vector3(0, 0.4f, 0);
        var holder = new GameObject("Holder");
        holder.transform.parent = camera.transform;
        holder.transform.position = camera.transform.position + new Vector3(0, 0, 0.3f);
        var move = body.AddComponent<NewPlayerMovement>();
        move.Controller = body.AddComponent<CharacterController>();
        move.Controller.size = new Vector3(0.2f, 1, 0.2f);
        move.PlayerCamera = camera.transform;
        move.speed = 2;
        move.jumpForce = 5;
        move.sensitivity = 1;
        Wire(move);
        body.AddComponent<PlayerBoxPush>();
        Wire(body.AddComponent<PickUpBox>()).Holder = holder.transform;
        Wire(body.AddComponent<ThrowRock>()).Holder = holder;
        return move;
    }

    /// <summary>The component added to the player, its other fields filled.</summary>
    protected static T OnPlayer<T>() where T : Component => Wire(Player().gameObject.AddComponent<T>());

    /// <summary>The component on a trigger box at the position.</summary>
    protected static T Trigger<T>(Vector3 position) where T : Component
    {
        var component = Make<T>();
        component.gameObject.AddComponent<Collider>().isTrigger = true;
        component.transform.position = position;
        return component;
    }

    /// <summary>Panels, hidden as the scene holds them, that fade in after 1 s over about 1 s, hold, then their canvas hides.</summary>
    protected static void AssertFades(float hold, params (CanvasGroup group, Canvas canvas)[] panels)
    {
        foreach (var p in panels) p.group.alpha = 0;
        Seconds(0.9f);
        Assert.All(panels, p => Assert.Equal(0, p.group.alpha));
        Seconds(0.6f);
        Assert.All(panels, p => Assert.InRange(p.group.alpha, 0.3f, 0.7f));
        Seconds(0.7f);
        Assert.All(panels, p => Assert.Equal(1, p.group.alpha));
        Seconds(hold - 0.4f);
        Assert.All(panels, p => Assert.True(p.canvas.enabled));
        Seconds(0.6f);
        Assert.All(panels, p => Assert.False(p.canvas.enabled));
    }
}
