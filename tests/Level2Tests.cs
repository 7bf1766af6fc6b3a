/*
 * Covers level two's scripts, which are wired to a shared CrosshairInteraction2 on the player:
 * light buttons and their info panel, shape bases and the hint, the eight swinging levers, the
 * typed answer that starts the platform shake, and lever three with the door and portal to Level3.
 * Like the other World tests, each case builds and wires its objects, drives clicks, typing,
 * walking and frames, then reads public flags, animator lists and audio state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Level2Tests : World
{
    /// <summary>
    /// A second trigger spot away from Aside, at y 0.5, the height the player tests show the player
    /// standing at, so two triggers can be entered one after the other.
    /// </summary>
    static readonly Vector3 Back = new Vector3(-5, 0.5f, 0);

    [Fact]
    public void LightButtonsShowTheirLightAndTheInfoPanelFadesIn()
    {
        var c = OnPlayer<CrosshairInteraction2>();
        Click(Box("red", "Shape1"));
        // A light button sets its light and glow animators to Show once and plays the button and
        // light sounds; the other colours' animators stay untouched until their own boxes are
        // clicked.
        Assert.Equal(new[] { "Show" }, c.RedLightAnimator.triggered);
        Assert.Equal(new[] { "Show" }, c.RedGlowAnimator.triggered);
        Assert.True(c.Button.isPlaying && c.LightSound1.isPlaying && c.button);
        Assert.Empty(c.GreenLightAnimator.triggered);
        Click(Box("green", "Shape2"));
        Click(Box("blue", "Shape3"));
        Assert.Equal(new[] { "Show" }, c.GreenGlowAnimator.triggered);
        Assert.Equal(new[] { "Show" }, c.BlueLightAnimator.triggered);
        Assert.True(c.LightSound2.isPlaying && c.LightSound3.isPlaying);
        var info = Make<Level2Info>();
        info.script = c;
        // The info panel is made only after the buttons were pressed; one frame is enough for it
        // to hide its second canvas and begin fading its first group.
        Engine.Frame();
        Assert.False(info.canvas2.enabled);
        AssertFades(8, (info.myUIGroup1, info.myCanvas1));
    }

    [Fact]
    public void ShapeBasesSetTheirPuzzlesAndTheFirstShowsTheHint()
    {
        var c = OnPlayer<CrosshairInteraction2>();
        var hint = Make<Level2PuzzleHint>();
        hint.script = c;
        // Clicking the second base first sets pzl22 and shows the hint canvas; once the first base
        // is also set, one frame hides both hint canvases and fades the first group.
        Click(Box("base_2_shape_2", "ShapeOK"));
        Assert.True(c.pzl22 && c.pzl2so.isPlaying);
        Assert.Equal(new[] { "pzl2_lvl2" }, c.lvl2.played);
        Assert.True(hint.canvas2.enabled);
        Click(Box("base_1_shape_1", "ShapeOK"));
        Assert.True(c.pzl12 && c.base_1_shape_1 && c.pzl1so.isPlaying);
        Assert.Equal(new[] { "pzl1_lvl2" }, c.lvl1.played);
        Engine.Frame();
        Assert.False(hint.canvas2.enabled || hint.canvas3.enabled);
        AssertFades(5, (hint.myUIGroup1, hint.myCanvas1));

        // The group is cleared before the third base is clicked, so alpha 1 after 1.1 seconds and
        // 0 after another 5 seconds come only from that click.
        c.myUIGroup.alpha = 0;
        Click(Box("base_3_shape_3", "ShapeOK"));
        Assert.True(c.pzl32 && c.pzl3so.isPlaying);
        Seconds(1.1f);
        Assert.Equal(1, c.myUIGroup.alpha);
        Seconds(5);
        Assert.Equal(0, c.myUIGroup.alpha);
    }

    [Fact]
    public void LeversSwingOneAtATimeAndSetRightRaiseThePlatform()
    {
        var solved = Make<Puzzle1Lvl2Solved>();
        var levers = new GameObject[8];
        for (int i = 0; i < 8; i++)
            typeof(Puzzle1Lvl2Solved).GetField("pal" + i).SetValue(solved, levers[i] = Piece("palanca_pzl1", 0, i is 1 or 4 ? 10 : i is 2 ? 9.99f : 190, 0));
        var c = OnPlayer<CrosshairInteraction2>();
        Engine.Frame();
        Click(levers[0]);
        Frames(10);
        Assert.True(c.palanca.isPlaying);
        // Lever 1 is clicked while lever 0 swings and stays at 10, so swings run one at a time;
        // lever 0 goes 190 to 130, a swing of −60 degrees.
        Click(levers[1]);
        Frames(30);
        Assert.False(c.palanca.isPlaying);
        Assert.Equal(new Vector3(0, 130, 0), levers[0].transform.localEulerAngles);
        Assert.Equal(new Vector3(0, 10, 0), levers[1].transform.localEulerAngles);
        for (int i = 1; i < 7; i++) Turn(levers[i]);
        // Levers alternate −60 and +60: lever 1 goes 10 to −50, read as 310. Solved needs 0, 3, 5,
        // 6 and 7 at 130 and 1, 2 and 4 near 310, with lever 2 at 309.99. Turning lever 0 again
        // takes it back to 190.
        Assert.Equal(310, levers[1].transform.localEulerAngles.y);
        Assert.False(solved.pzl1lvl2);
        Turn(levers[7]);
        Assert.True(solved.pzl1lvl2 && solved.soPlatform1.isPlaying && solved.soPlatform1.time > 0);
        Assert.Equal(new[] { "platform1" }, solved.animator.played);
        Turn(levers[0]);
        Assert.Equal(new Vector3(0, 190, 0), levers[0].transform.localEulerAngles);
    }

    /// <summary>
    /// Both spellings must be accepted, so the answer is compared without regard to case.
    /// </summary>
    [Theory]
    [InlineData("gravity")]
    [InlineData("GRAVITY")]
    public void AnswerPromptLocksThePlayerUntilTheWordThenThePlatformShakes(string answer)
    {
        var c = OnPlayer<CrosshairInteraction2>();
        var move = c.GetComponent<NewPlayerMovement>();
        var prompt = Make<InputField>();
        (prompt.script, prompt.capsule) = (c, c.gameObject);
        prompt.canvas.SetActive(false);
        var shake = Make<Shake>();
        shake.script2 = prompt;
        // The curve falls from 1 to 0 over one unit, so the shake dies down and the object returns
        // to start within the ten frames checked below.
        shake.curve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 0));
        shake.platform.transform.position = new Vector3(0, 2, 0);
        Vector3 start = shake.transform.position = new Vector3(3, 1, 3);
        Click(Box("question", "Puzzle2"));
        // An empty answer and a partial one both leave the crosshair hidden, movement off and the
        // field focused, so only the full word releases the player.
        foreach (var text in new[] { "", "grav" })
        {
            Type(text, KeyCode.Return, prompt.gravityInput);
            Assert.False(prompt.crosshair.activeSelf || move.enabled || prompt.finished);
            Assert.True(prompt.gravityInput.isFocused && prompt.canvas.activeSelf);
        }
        Type(answer, KeyCode.Return, prompt.gravityInput);
        Assert.True(prompt.crosshair.activeSelf && move.enabled && prompt.finished);
        Assert.False(prompt.canvas.activeSelf || prompt.enabled);
        Engine.Frame();
        Assert.Contains("Show", shake._platform.triggered);
        Assert.False(shake.platform2.isPlaying);
        // With the platform at y 2 only Show is triggered; the shake sound and movement start once
        // the platform object is moved down to y 0.5.
        shake.platform.transform.position = new Vector3(0, 0.5f, 0);
        Engine.Frame();
        Assert.True(shake.platform2.isPlaying);
        Assert.NotEqual(start, shake.transform.position);
        Frames(10);
        Assert.Equal(start, shake.transform.position);
    }

    [Fact]
    public void LeverThreeWorksFromInsideItsTriggerAndOpensTheDoorToLevel3()
    {
        var c = OnPlayer<CrosshairInteraction2>();
        var lever = Trigger<Level2_puzzle3_palanca>(Aside);
        var door = Make<Door_Final2>();
        var portal = Trigger<Ascension2>(Back);
        (lever.crosshairPalanca, door.script3, portal.script) = (c, lever, door);
        var handle = Box("palanca3", "palanca_pzl3");
        Engine.Frame();
        Assert.Empty(lever._animatorIn.played);
        Click(Box("base_3_shape_3", "ShapeOK"));
        Engine.Frame();
        Assert.Contains("palanca3_appear", lever._animatorIn.played);
        // Clicked from outside the lever's trigger the handle does nothing, and the portal stays
        // shut; the same click from inside Aside plays Switch_On and platform3 and opens the door.
        Click(handle);
        WalkTo(c.gameObject, Back);
        Assert.Empty(lever._animator.played);
        Assert.Empty(portal._animator.played);
        WalkTo(c.gameObject, Aside);
        Click(handle);
        Assert.Equal(new[] { "Switch_On" }, lever._animator.played);
        Assert.Equal(new[] { "platform3" }, lever._animator2.played);
        Assert.True(lever._palancaOk && lever.platformOk && lever.palancaSo.isPlaying && lever.soPlatform3.isPlaying);
        Assert.Equal(new[] { "door" }, door._animator.played);
        Assert.True(door.levels && door.soPortal.isPlaying);
        WalkTo(c.gameObject, Back);
        Assert.Equal(new[] { "burn" }, portal._animator.played);
        Assert.Equal("Level3", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LeverTriggerPlaysWhileTheInspectorSetsPalanca12()
    {
        var trigger = Make<PalanquesTrigger>();
        Frames(2);
        Assert.Empty(trigger._animator.played);
        // palanca12 is set on the referenced script directly, and three frames later up0 has
        // played once with its sound advancing.
        trigger.script.palanca12 = true;
        Frames(3);
        Assert.Equal(new[] { "up0" }, trigger._animator.played);
        Assert.True(trigger.palanques.isPlaying && trigger.palanques.time > 0);
    }
}
