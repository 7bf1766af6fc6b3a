/*
 * Drives the level-one scripts frame by frame through the helpers inherited from World: the
 * intros, the path, totem and shape puzzles with their lasers, the hint and info panels, and the
 * lever, door and portal that load Level2. Each test builds its objects and wires the script
 * references by hand. It then clicks, turns, walks or advances frames. Finally it checks the
 * public fields the scripts expose: audio playing, animator states played, canvas and group alpha,
 * puzzle flags and the active scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Level1Tests : World
{
    [Fact]
    public void IntrosFadeInAfterASecondHoldThenHide()
    {
        // All four intro types are checked with the same timing argument, 5; the hint and info
        // panels below pass 12 and 8, so the intros share one timing while those panels each have
        // their own.
        var (a, b, c, d) = (Make<Level1Intro>(), Make<Level2Intro>(), Make<Level3Intro>(), Make<Level4Intro>());
        AssertFades(5, (a.myUIGroup1, a.myCanvas1), (b.myUIGroup1, b.myCanvas1), (c.myUIGroup1, c.myCanvas1), (d.myUIGroup1, d.myCanvas1));
    }

    [Fact]
    public void ClickedPiecesTurnOverHalfASecondWithTheirSoundOneAtATime()
    {
        var crosshair = OnPlayer<CrosshairInteraction1>();
        GameObject path = Piece("Puzzle1", 0, 0, 0), totem = Piece("Puzzle2", 0, 0, 0), shape = Piece("Puzzle3", 0, 0, 0);
        Engine.Frame();
        Click(path);
        // Fourteen frames into the half-second turn the piece is only part way round, which the
        // 30–60 degree window accepts, so the turn is spread over frames rather than jumping.
        Frames(14);
        Assert.True(crosshair.pzl1.isPlaying);
        Assert.InRange(path.transform.localEulerAngles.y, 30, 60);
        // The shape piece is clicked while the path piece is still turning; 20 frames later it is
        // still at 0 and its sound never played, so a click during another piece's turn is
        // dropped, not queued.
        Click(shape);
        Frames(20);
        Assert.False(crosshair.pzl1.isPlaying);
        Assert.False(crosshair.pzl3.isPlaying);
        // One finished turn leaves the path piece at y 90, so each path turn is 90 degrees about
        // y.
        Assert.Equal(new Vector3(0, 90, 0), path.transform.localEulerAngles);
        Assert.Equal(new Vector3(0, 0, 0), shape.transform.localEulerAngles);
        Click(totem);
        Assert.True(crosshair.pzl2.isPlaying);
        Frames(35);
        // After the 35 frames the totem's turn has finished and the shape can turn: a totem step
        // is 60 degrees and a shape step 45 degrees, both about z, and no sound is left playing.
        Turn(shape);
        Assert.Equal(new Vector3(0, 0, 60), totem.transform.localEulerAngles);
        Assert.Equal(new Vector3(0, 0, 45), shape.transform.localEulerAngles);
        Assert.False(crosshair.pzl2.isPlaying || crosshair.pzl3.isPlaying);
    }

    [Fact]
    public void PathPuzzleSolvesWhenItsPiecesAreTurnedRightAndTheLaserShows()
    {
        OnPlayer<CrosshairInteraction1>();
        var solved = Make<Puzzle1Solved>();
        var laser = Make<Lasergum1>();
        laser._puzz1 = solved;
        solved.piece_5 = Piece("Puzzle1", 0, 0, 0);
        // piece_8 starts a hair below 0, so one 90 degree turn leaves it near 89.9999, which the
        // solved check must still accept.
        solved.piece_8 = Piece("Puzzle1", 0, -0.0001f, 0);
        solved.piece_9 = Piece("Puzzle1", 270, 0, 0);
        solved.piece_9.transform.Rotate(0, -90, 0);
        // piece_10 and piece_12 are not replaced by Piece; only their world rotation is set here.
        solved.piece_10.transform.rotation = Quaternion.Euler(0, 0, 90);
        solved.piece_12.transform.rotation = Quaternion.Euler(90, 0, 0);
        solved.piece_14 = Piece("Puzzle1", 0, 90, 180);
        Engine.Frame();
        Assert.False(solved.pzl11);
        Turn(solved.piece_8);
        Assert.False(solved.pzl11);
        Assert.False(laser._laser1.activeSelf);
        // Five turns of piece_14 and one of piece_9 complete the layout, and the laser object is
        // shown in the same step as pzl11.
        Turn(solved.piece_14, 5);
        Turn(solved.piece_9);
        Assert.True(solved.pzl11);
        Assert.True(laser._laser1.activeSelf);
        Frames(3);
        // time above 0 after three frames shows the laser sound is advancing, not just started on
        // the last frame.
        Assert.True(laser.laser1.isPlaying && laser.laser1.time > 0);
        // Two turns (180 degrees) of piece_5 keep the puzzle solved, so its check takes both 0 and
        // 180; one more turn of piece_8, to about 180, undoes it.
        Turn(solved.piece_5, 2);
        Assert.True(solved.pzl11);
        Turn(solved.piece_8);
        Assert.False(solved.pzl11);
    }

    [Fact]
    public void TotemPuzzleSolvesWhenAllThreeFaceSixtyDegreesAndTheLaserShows()
    {
        OnPlayer<CrosshairInteraction1>();
        var solved = Make<Puzzle2Solved>();
        var laser = Make<Lasergum2>();
        laser._puzz2 = solved;
        // Each totem starts tipped to x 270; one 60 degree turn each solves the puzzle only once
        // all three have turned, and a second turn of any one (to 120) unsolves it.
        var totems = new[] { solved.totem_base2 = Piece("Puzzle2", 270, 0, 0), solved.totem_base3 = Piece("Puzzle2", 270, 0, 0), solved.totem_base4 = Piece("Puzzle2", 270, 0, 0) };
        Turn(totems[0]);
        Turn(totems[1]);
        Assert.False(solved.pzl12);
        Turn(totems[2]);
        Assert.True(solved.pzl12);
        Assert.True(laser._laser2.activeSelf);
        Assert.True(laser.Solaser2.isPlaying && laser.Solaser2.time > 0);
        Turn(totems[1]);
        Assert.False(solved.pzl12);
    }

    [Fact]
    public void ShapePuzzleSolvesWithBothShapesInTheirWindowsAndTheLaserShows()
    {
        OnPlayer<CrosshairInteraction1>();
        var solved = Make<Puzzle3Solved>();
        var laser = Make<Lasergum3>();
        laser._puzz3 = solved;
        // Trace in 45 degree steps: the outer shape goes 135 to 180 and the inner 80 to 125, which
        // solves. The inner then goes to 170 (unsolved) and three more turns reach 305 (solved).
        // Four outer turns wrap 180 to 360, read as 0 (still solved). So each shape accepts two
        // angles 180 degrees apart.
        solved.shapeExt = Piece("Puzzle3", 0, 0, 135);
        solved.shapeInt = Piece("Puzzle3", 0, 0, 80);
        Turn(solved.shapeExt);
        Assert.False(solved.pzl13);
        Turn(solved.shapeInt);
        Assert.True(solved.pzl13);
        Assert.True(laser._laser3.activeSelf);
        Assert.True(laser.laser3.isPlaying && laser.laser3.time > 0);
        Turn(solved.shapeInt);
        Assert.False(solved.pzl13);
        Turn(solved.shapeInt, 3);
        Assert.Equal(305, solved.shapeInt.transform.eulerAngles.z);
        Assert.True(solved.pzl13);
        Turn(solved.shapeExt, 4);
        Assert.Equal(0, solved.shapeExt.transform.eulerAngles.z);
        Assert.True(solved.pzl13);
    }

    [Fact]
    public void HintFadesInWhenExactlyOnePuzzleIsSolved()
    {
        var hint = Make<Level1PuzzleHint>();
        Frames(2);
        // With no puzzle solved the hint's second canvas and third group stay shown; setting one
        // flag hides them in one frame and starts the first group's fade.
        Assert.True(hint.canvas2.enabled);
        Assert.Equal(1, hint.myUIGroup3.alpha);
        hint.script3.pzl13 = true;
        Engine.Frame();
        Assert.False(hint.canvas2.enabled);
        Assert.Equal(0, hint.myUIGroup3.alpha);
        AssertFades(12, (hint.myUIGroup1, hint.myCanvas1));
    }

    [Fact]
    public void LeverAppearsWithAllThreeSolvedAndOpensTheDoorToLevel2()
    {
        var crosshair = OnPlayer<CrosshairInteraction1>();
        var player = crosshair.gameObject;
        var lever = Make<Palanca1>();
        var door = Make<Door_final1>();
        var portal = Trigger<Ascension1>(Aside);
        (lever.script4, door.script, portal.script) = (crosshair, lever, door);
        var handle = Box("palanca", "pal11");
        Engine.Frame();
        // With no puzzle flags set, the handle click plays nothing and the door stays shut, so
        // walking into the portal does nothing either.
        Click(handle);
        Assert.Empty(lever.animator1.played);
        Assert.False(lever.palancaOk);
        Assert.False(door._laser.activeSelf);
        WalkTo(player, Aside);
        Assert.Empty(portal._animator.played);
        // Walking back out of the portal trigger lets the later walk-in count as a fresh entry.
        WalkTo(player, new Vector3(0, 0.5f, 0));

        lever.script1.pzl11 = lever.script2.pzl12 = lever.script3.pzl13 = true;
        // The three frames let the lever read the three flags before the handle is clicked.
        Frames(3);
        Click(handle);
        Assert.Contains("appear_palanca", lever.animator1.played);
        // One click plays both animators, the lever sound and the door, whose laser and levels
        // flag then let the portal burn and load Level2.
        Assert.Equal(new[] { "palanca_lvl1" }, lever.animator2.played);
        Assert.True(lever.sopalanca.isPlaying);
        Assert.Equal(new[] { "door" }, door._animator.played);
        Assert.True(door.portal.isPlaying && door.laser4.isPlaying && door._laser.activeSelf && door.levels);
        WalkTo(player, Aside);
        Assert.Equal(new[] { "burn" }, portal._animator.played);
        Assert.Equal("Level2", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void InfoPanelShowsWhenThePlayerWalksIntoItsTrigger()
    {
        var player = Player().gameObject;
        var info = Trigger<Level1Info>(Aside);
        // A box tagged Untagged is put in the trigger, and the panel stays up until the player
        // itself walks in.
        Box("stranger", "Untagged", Aside);
        Frames(2);
        Assert.True(info.canvas2.enabled);
        WalkTo(player, Aside);
        Assert.False(info.canvas2.enabled);
        Assert.Equal(0, info.myUIGroup2.alpha);
        AssertFades(8, (info.myUIGroup1, info.myCanvas1));
    }
}
