/*
 * Covers the menu, question and ambient scripts. Menu buttons load scenes or quit, and the menu
 * camera frees the cursor. The question buttons load the heaven or hell scene, and the soundtrack
 * and torch start playing. Water colliders show ripples by player height, and the water scripts
 * set global shader keywords or write the light direction to the water material.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Water;
using Xunit;

public class MenuAndAmbientTests : World
{
    [Fact]
    public void MenuButtonsLoadAndQuitAndTheMenuFreesTheCursor()
    {
        SceneManager.LoadScene("Menu");
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
        var camera = new GameObject("Main Camera");
        // The cursor starts hidden and locked; one frame with these scripts on Main Camera must
        // show and unlock it.
        camera.AddComponent<CursorScript>();
        camera.AddComponent<CrosshairInteractionMenu>();
        Engine.Frame();
        Assert.True(Cursor.visible);
        Assert.Equal(CursorLockMode.None, Cursor.lockState);

        bool quit = false;
        Application.quitting += () => quit = true;
        Make<Menu_Exit>().doExitGame();
        Assert.True(quit);
        // Menu_Play loads Level1 even with an empty name, and Menu.LoadScene with Level3 leaves
        // the Menu scene active, so neither uses its argument as the scene.
        Make<Menu_Play>().LoadScene("");
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
        Make<Menu>().LoadScene("Level3");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void QuestionLoadsHeavenOrTheSceneGivenForHell()
    {
        Make<Question_Heaven>().LoadScene("Menu");
        Assert.Equal("Heaven", SceneManager.GetActiveScene().name);
        Make<Question_Hell>().LoadScene("Hell");
        Assert.Equal("Hell", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SoundTrackAndTorchPlayAtStart()
    {
        var music = Make<SoundTrack>();
        var torch = Make<Antorxa>();
        // The soundtrack is not playing right after Make, only after the first frame.
        Assert.False(music.SoundTrackMusic.isPlaying);
        Engine.Frame();
        Assert.True(music.SoundTrackMusic.isPlaying);
        Assert.True(torch.antorxaSound.isPlaying);
    }

    [Fact]
    public void RipplesShowAtOrBelowEachWaterHeight()
    {
        var player = new GameObject("Player");
        player.transform.position = new Vector3(0, 1, 0);
        var low = Make<Water_collide>();
        var high = Make<Water_collide_1>();
        low.player = high.player = player;
        Engine.Frame();
        Assert.False(low.ripples.activeSelf);
        Assert.False(high.ripples.activeSelf);
        // At y 0.3 both show; the low water hides by 0.4 and the high one shows up to 0.47 and
        // hides at 0.5, so their thresholds lie between those readings.
        foreach (var (y, lowShown, highShown) in new[] { (0.3f, true, true), (0.4f, false, true), (0.47f, false, true), (0.5f, false, false) })
        {
            player.transform.position = new Vector3(0, y, 0);
            Engine.Frame();
            Assert.Equal(lowShown, low.ripples.activeSelf);
            Assert.Equal(highShown, high.ripples.activeSelf);
        }
    }

    [Fact]
    public void DisplaceSwitchesTheKeywordsAsItIsEnabledAndDisabled()
    {
        var water = new GameObject("Water");
        var displace = water.AddComponent<Displace>();
        Assert.NotNull(water.GetComponent<WaterBase>());
        // Shader keywords are global, so each step reads the state left by the last component
        // enabled, disabled or deactivated, and the order of steps matters.
        Assert.True(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));
        displace.enabled = false;
        Assert.True(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_OFF"));
        Assert.False(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));
        var gerstner = new GameObject("Waves").AddComponent<GerstnerDisplace>();
        Assert.True(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));
        gerstner.gameObject.SetActive(false);
        Assert.False(Shader.IsKeywordEnabled("WATER_VERTEX_DISPLACEMENT_ON"));
    }

    [Fact]
    public void SpecularLightingWritesTheLightDirectionOnlyWithALight()
    {
        var water = new GameObject("Water");
        var specular = water.AddComponent<SpecularLighting>();
        var material = water.GetComponent<WaterBase>().sharedMaterial = new Material();
        Engine.Frame();
        Assert.Equal(default, material.GetVector("_WorldLightDir"));
        specular.specularLight = new GameObject("Sun").transform;
        // A 90 degree pitch turns the light's forward from +z to straight down, so the stored
        // direction is (0, −1, 0) up to five decimals.
        specular.specularLight.rotation = Quaternion.Euler(90, 0, 0);
        Engine.Frame();
        var direction = material.GetVector("_WorldLightDir");
        Assert.Equal(-1, direction.y, 5);
        Assert.Equal(0, direction.z, 5);
    }
}
