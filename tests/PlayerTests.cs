/*
 * Exercises the player scripts: walking along the facing, mouse turning with the camera clamped,
 * jumping and landing, footstep sounds chosen by each level's water height, pushing bodies, and
 * picking up or throwing boxes and rocks. Input is set through the test Input class and time is
 * advanced by frames, with positions and angles read from transforms.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayerTests : World
{
    [Fact]
    public void VerticalWalksForwardAlongTheFacingAtSpeed()
    {
        var player = Player().transform;
        // Facing y 90 points forward along +x, so 30 frames at full Vertical move the player one
        // unit in x and none in z, at the standing height 0.5.
        player.rotation = Quaternion.Euler(0, 90, 0);
        Engine.Frame();
        Input.SetAxis("Vertical", 1);
        Frames(30);
        Assert.Equal(1, player.position.x, 3);
        Assert.Equal(0, player.position.z, 3);
        Assert.Equal(0.5f, player.position.y, 5);
    }

    [Fact]
    public void MouseTurnsTheBodyAndTiltsOnlyTheCameraWithinNinetyDegrees()
    {
        var move = Player();
        Input.SetAxis("Mouse X", 30);
        Input.SetAxis("Mouse Y", 40);
        Engine.Frame();
        // Mouse X turns the body by 30 about y, while Mouse Y of 40 tilts only the camera to −40,
        // read as 320.
        Assert.Equal(new Vector3(0, 30, 0), move.transform.eulerAngles);
        Assert.Equal(new Vector3(320, 0, 0), move.PlayerCamera.localEulerAngles);
        Input.SetAxis("Mouse X", 0);
        Frames(2);
        // Two more frames of Mouse Y 40 would take the camera to −120, but it stops at −90 (270);
        // its world reading adds the body's 30 about y.
        Assert.Equal(new Vector3(270, 30, 0), move.PlayerCamera.eulerAngles);
        Input.SetAxis("Mouse Y", -400);
        Engine.Frame();
        // −400 from −90 would reach 310, but the tilt stops at +90.
        Assert.Equal(new Vector3(90, 0, 0), move.PlayerCamera.localEulerAngles);
    }

    [Fact]
    public void SpaceJumpsThenThePlayerFallsFasterAndLands()
    {
        var move = Player();
        var player = move.transform;
        Engine.Frame();
        Input.PressKey(KeyCode.Space);
        Engine.Frame();
        Assert.True(player.position.y > 0.5f);
        float last = player.position.y, lastStep = float.MaxValue;
        for (int i = 0; i < 20; i++)
        {
            Engine.Frame();
            // Each frame's rise is smaller than the last, so the jump slows and then falls faster,
            // with no step ever equal.
            Assert.True(player.position.y - last < lastStep);
            lastStep = player.position.y - last;
            last = player.position.y;
        }
        // A second Space in the air does not lift the player again; it keeps falling and lands
        // grounded at 0.5 within 60 frames.
        Input.PressKey(KeyCode.Space);
        Engine.Frame();
        Assert.True(player.position.y < last);
        Frames(60);
        Assert.Equal(0.5f, player.position.y, 5);
        Assert.True(move.Controller.isGrounded);
    }

    [Theory]
    [InlineData("Level1", 0.47f)]
    [InlineData("Level2", 0.34f)]
    [InlineData("Level3", 0.365f)]
    [InlineData("Level4", 0.43f)]
    public void WaterStepsPlayAtOrBelowTheLevelsHeightAndGroundStepsAbove(string level, float height)
    {
        SceneManager.LoadScene(level);
        foreach (var (offset, water) in new[] { (-0.005f, true), (0.005f, false) })
        {
            // The argument is the height minus 0.5, shifted by 0.005 either way, so the two passes
            // sit just below and just above the level's water height.
            var move = Player(height - 0.5f + offset);
            Frames(3);
            Assert.False(move.steps.isPlaying || move.stepsWater.isPlaying);
            Input.SetAxis("Vertical", 1);
            Frames(2);
            Assert.Equal(water, move.stepsWater.isPlaying);
            Assert.Equal(!water, move.steps.isPlaying);
            Frames(2);
            Assert.True((water ? move.stepsWater : move.steps).time > 0);
            Input.SetAxis("Vertical", 0);
            // The first pass's player is switched off and its camera untagged before the second
            // pass builds a new one.
            move.gameObject.SetActive(false);
            move.PlayerCamera.gameObject.tag = "Untagged";
        }
    }

    [Fact]
    public void WalkingIntoABoxWithABodyPushesItAwayFlat()
    {
        var move = Player();
        var box = Box("box", "Untagged", new Vector3(0, 0.7f, 0.5f), 0.3f);
        box.AddComponent<Rigidbody>().useGravity = false;
        // The wall has no body; walking backward into it leaves it where it was, while the box
        // with a body ahead is pushed past z 1.5 with its x and y unchanged.
        var wall = Box("wall", "Untagged", new Vector3(0, 0.15f, -0.4f), 0.3f);
        Input.SetAxis("Vertical", -1);
        Frames(15);
        Assert.True(move.transform.position.z < -0.3f);
        Assert.Equal(new Vector3(0, 0.15f, -0.4f), wall.transform.position);
        Input.SetAxis("Vertical", 1);
        Frames(60);
        Assert.True(box.transform.position.z > 1.5f);
        Assert.Equal(0.7f, box.transform.position.y, 5);
        Assert.Equal(0, box.transform.position.x, 5);
    }

    [Fact]
    public void AClickPicksUpABoxTaggedBoxAndTheNextDropsIt()
    {
        var move = Player();
        var pick = move.GetComponent<PickUpBox>();
        Engine.Frame();
        var other = Box("crate", "Untagged", default, 0.1f);
        other.AddComponent<Rigidbody>().useGravity = false;
        var bare = Box("bare", "Box", default, 0.1f);
        // A crate with a body but no Box tag, and a Box-tagged crate without a body, are both left
        // where they are and play no sound.
        foreach (var target in new[] { other, bare })
        {
            InReach(target);
            Input.PressMouseButton(0);
            Engine.Frame();
            Assert.Null(target.transform.parent);
            target.SetActive(false);
        }
        Assert.False(pick._box.isPlaying);

        var box = Box("box", "Box", default, 0.1f);
        var body = box.AddComponent<Rigidbody>();
        InReach(box);
        Input.PressMouseButton(0);
        Engine.Frame();
        // A picked-up box hangs from Holder with gravity off and drag 10, follows the player's
        // one-unit walk, and on the next click drops with gravity back on and drag 0.
        Assert.Equal(pick.Holder, box.transform.parent);
        Assert.False(body.useGravity);
        Assert.Equal(10, body.drag);
        Assert.True(pick._box.isPlaying);
        float z = box.transform.position.z;
        Input.SetAxis("Vertical", 1);
        Frames(30);
        Assert.Equal(z + 1, box.transform.position.z, 2);
        Input.SetAxis("Vertical", 0);
        pick._box.Stop();
        Input.PressMouseButton(0);
        Engine.Frame();
        Assert.Null(box.transform.parent);
        Assert.True(body.useGravity);
        Assert.Equal(0, body.drag);
        Assert.True(pick._box.isPlaying);
    }

    [Fact]
    public void AClickPicksUpARockAndTheNextThrowsItAlongHolder()
    {
        var throwRock = Player().GetComponent<ThrowRock>();
        Engine.Frame();
        var rock = Box("rock", "Rock", default, 0.1f);
        var body = rock.AddComponent<Rigidbody>();
        InReach(rock);
        Input.PressMouseButton(0);
        Engine.Frame();
        Assert.Equal(throwRock.Holder.transform, rock.transform.parent);
        Assert.False(body.useGravity);
        Input.PressMouseButton(0);
        Engine.Frame();
        Assert.Null(rock.transform.parent);
        Assert.True(body.useGravity);
        Assert.True(throwRock._stone.isPlaying);
        Vector3 start = rock.transform.position;
        Frames(10);
        // After the throw the rock moves along +z, the player's facing, and falls, so it leaves
        // with speed and gravity.
        Assert.True(rock.transform.position.z > start.z + 0.1f);
        Assert.True(rock.transform.position.y < start.y - 0.1f);
    }
}
