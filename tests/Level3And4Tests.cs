/*
 * Checks level three's tube buttons, the rock that lands on the fourth button, and the code
 * prompt, door and portal to Level4. It also checks level four's info trigger, the reference light
 * sequence, the light buttons that drop the enemy wall, and the portal that loads Question.
 * Scripts read each other through wired fields and are driven by clicks, typing, walking and
 * counted frames.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Level3And4Tests : World
{
    [Fact]
    public void ButtonsFixTheirTubesAndStopTheirSmokeThenTheCodeShows()
    {
        var c = OnPlayer<CrosshairInteraction3>();
        var smokes = new[] { c.smoke0, c.smoke1, c.smoke2, c.smoke3, c.smoke4, c.smoke5, c.smoke6, c.smoke7 };
        // Each tuple pairs a button number with its tube, its sound and the two smoke indices it
        // stops. Button 1 stops smokes 1 and 7, button 2 smokes 2 and 5, and button 3 smokes 0 and
        // 6, so only 3 and 4 keep playing.
        foreach (var (n, tube, sound, a, b) in new[] { (1, c.Tube1, c._tube1, 1, 7), (2, c.Tube2, c._tube2, 2, 5), (3, c.Tube3, c._tube3, 0, 6) })
        {
            tube.SetActive(false);
            Click(Box("button" + n, "Untagged"));
            Assert.True(tube.activeSelf && sound.isPlaying);
            Assert.False(smokes[a].isPlaying || smokes[b].isPlaying);
        }
        Assert.Equal(new[] { c.smoke3, c.smoke4 }, smokes.Where(s => s.isPlaying));
        Click(Box("column_ruined013", "Untagged"));
        Assert.False(c.columnHolder.activeSelf);
        Assert.Empty(c._animator.played);
        // The code animation waits for the tube4 flag; with it set, a later tube button click
        // plays code.
        c.tube4 = true;
        Click(Box("button1", "Untagged"));
        Assert.Equal(new[] { "code" }, c._animator.played);
    }

    [Fact]
    public void ARockThrownOntoTheFourthButtonFixesTubeFour()
    {
        var c = OnPlayer<CrosshairInteraction3>();
        c.Tube4.SetActive(false);
        var button = Make<TriggerRockButton>();
        button.tubeScript = c;
        // The button's trigger volume is a flat 0.6 by 0.1 by 0.6 box just ahead of the player,
        // where the thrown rock can come down within the 60 frames.
        button.gameObject.AddComponent<Collider>().size = new Vector3(0.6f, 0.1f, 0.6f);
        button.transform.position = new Vector3(0, 0.05f, 0.7f);
        Frames(3);
        Assert.False(c.tube4);
        var rock = Box("rock", "Rock");
        rock.AddComponent<Rigidbody>();
        InReach(rock);
        // The first press picks the rock up and the second, a frame later, throws it.
        Input.PressMouseButton(0);
        Engine.Frame();
        Input.PressMouseButton(0);
        Frames(60);
        Assert.True(c.tube4 && c.Tube4.activeSelf && c._tube4.isPlaying);
        Assert.False(c.smoke3.isPlaying || c.smoke4.isPlaying);
        // Stopping the tube sound and running two frames shows the button does not restart it
        // every frame once tube4 is set.
        c._tube4.Stop();
        Frames(2);
        Assert.False(c._tube4.isPlaying);
    }

    [Fact]
    public void CodePromptOpensOnAClickClosesOnEscapeAndTheCodeOpensTheDoorToLevel4()
    {
        var c = OnPlayer<CrosshairInteraction3>();
        var move = c.GetComponent<NewPlayerMovement>();
        var prompt = Make<InputFieldLvl3>();
        (prompt.script, prompt.capsule) = (c, c.gameObject);
        prompt.canvas.SetActive(false);
        var door = Make<Door_final3>();
        var portal = Trigger<Ascension3>(Aside);
        (door.script, portal.script) = (prompt, door);
        var code = Box("code", "Code");
        WalkTo(c.gameObject, Aside);
        Assert.Empty(portal._animator.played);
        WalkTo(c.gameObject, new Vector3(0, 0.5f, 0));
        Click(code);
        foreach (var text in new[] { "", "1234" })
        {
            Type(text, KeyCode.Return, prompt.answer);
            Assert.False(prompt.crosshair.activeSelf || move.enabled || prompt.finished);
            Assert.True(prompt.canvas.activeSelf && prompt.answer.isFocused);
        }
        // Escape with an empty field closes the prompt after a frame, gives movement and crosshair
        // back and clears codeClick, so the code must be clicked again to reopen it.
        Type("", KeyCode.Escape, prompt.answer);
        Engine.Frame();
        Assert.True(prompt.crosshair.activeSelf && move.enabled);
        Assert.False(prompt.canvas.activeSelf || c.codeClick || prompt.finished);
        Click(code);
        Assert.True(prompt.canvas.activeSelf);
        // 7835 is the answer that finishes the prompt; empty and 1234 keep it open and focused.
        Type("7835", KeyCode.Return, prompt.answer);
        Assert.True(prompt.finished && prompt.crosshair.activeSelf && move.enabled);
        Assert.False(prompt.canvas.activeSelf || prompt.enabled);
        Engine.Frame();
        Assert.Equal(new[] { "door" }, door._animator.played);
        Assert.True(door.level3 && door.soPortal.isPlaying);
        WalkTo(c.gameObject, Aside);
        Assert.Equal(new[] { "burn" }, portal._animator.played);
        Assert.Equal("Level4", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void InfoShowsOnceEachTimeThePlayerWalksIn()
    {
        var player = Player().gameObject;
        var info = Trigger<Level4Info>(Aside);
        Box("stranger", "Untagged", Aside);
        Frames(2);
        Assert.Empty(info.puzzleGo.played);
        Assert.True(info.canvas2.enabled);
        WalkTo(player, Aside);
        Assert.False(info.canvas2.enabled);
        Assert.True(info.wall.isPlaying);
        AssertFades(8, (info.myUIGroup1, info.myCanvas1));
        Assert.Equal(new[] { "puzzle_appear" }, info.puzzleGo.played);
        // Leaving and re-entering plays puzzle_appear a second time, so it plays on every entry.
        WalkTo(player, new Vector3(0, 0.5f, 0));
        WalkTo(player, Aside);
        Assert.Equal(2, info.puzzleGo.played.Count);
    }

    [Fact]
    public void ReferenceLightsTheOrderASecondApartThenBlanksAndRepeats()
    {
        var r = Make<Puzzle3_reference>();
        var pieces = new[] { r.piece1, r.piece2, r.piece3, r.piece4, r.piece5, r.piece6, r.piece7, r.piece8, r.piece9 };
        var lit = new bool[9];
        var order = new List<int>();
        var frames = new List<int>();
        // 780 frames are run; each piece's turn to red is recorded with its frame number.
        for (int frame = 1; frame <= 60 * 13; frame++)
        {
            Engine.Frame();
            for (int i = 0; i < 9; i++)
            {
                bool red = pieces[i].material.color.Equals(Color.red);
                if (red && !lit[i])
                {
                    order.Add(i + 1);
                    frames.Add(frame);
                }
                lit[i] = red;
            }
            // By frame 700 the whole sequence has ended and every piece is black before it repeats
            // from piece 9.
            if (frame == 700) Assert.All(pieces, p => Assert.Equal(Color.black, p.material.color));
        }
        Assert.Equal(new[] { 9, 5, 7, 4, 2, 3, 8, 6, 1, 9 }, order);
        // Gaps of 60 to 62 frames between the first nine lightings match the one second in the
        // test's name.
        Assert.All(frames.Take(9).Zip(frames.Skip(1).Take(8), (a, b) => b - a), gap => Assert.InRange(gap, 60, 62));
    }

    [Fact]
    public void LightsPressedInOrderDropTheWallAndAWrongPressBlanksThem()
    {
        var c = OnPlayer<CrosshairInteraction4>();
        var lights = new[] { c.light1, c.light2, c.light3, c.light4, c.light5, c.light6, c.light7, c.light8, c.light9 };
        var buttons = Enumerable.Range(1, 9).Select(n => Box("lgame0" + n, "Untagged")).ToArray();
        // 1 and 5 are the start of the order but 8 is not, so all three flags are cleared and
        // every light goes black.
        foreach (var n in new[] { 1, 5, 8 }) Click(buttons[n - 1]);
        Assert.False(c.lg1 || c.lg5 || c.lg8);
        Assert.All(lights, l => Assert.Equal(Color.black, l.material.color));
        // The order 1, 5, 7, 8, 6, 3, 4, 2 turns each light red with the key sound; the wall only
        // drops after the ninth, button 9.
        foreach (var n in new[] { 1, 5, 7, 8, 6, 3, 4, 2 })
        {
            c.tecla.Stop();
            Click(buttons[n - 1]);
            Assert.Equal(Color.red, lights[n - 1].material.color);
            Assert.True(c.tecla.isPlaying);
        }
        Assert.True(c.enemyWall.activeSelf);
        Click(buttons[8]);
        Engine.Frame();
        Assert.False(c.enemyWall.activeSelf || c.enemyCollide.activeSelf || c.enemyParticle.isPlaying);
        Assert.True(c.portal.isPlaying);
        // The portal sound is stopped and two frames later is still off, so it is not restarted
        // each frame.
        c.portal.Stop();
        Frames(2);
        Assert.False(c.portal.isPlaying);
    }

    [Fact]
    public void PortalFourLoadsTheQuestion()
    {
        var player = Player().gameObject;
        var portal = Trigger<Ascension4>(Aside);
        Frames(2);
        Assert.Empty(portal._animator.played);
        WalkTo(player, Aside);
        Assert.Equal(new[] { "burn" }, portal._animator.played);
        Assert.Equal("Question", SceneManager.GetActiveScene().name);
    }
}
