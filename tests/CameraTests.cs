/*
 * Drives level 5 and the menu scene frame by frame through Host. It checks, from transforms,
 * orthographic sizes and texture offsets, how the camera follows and floats, how the backgrounds
 * drift and scale, and how the menu camera zooms. Every test starts by loading a level or the
 * menu.
 */
using UnityEngine;
using Xunit;

public class CameraTests
{
    static Transform Floating => Scenes.cameraController.floatingCamera;

    /// <summary>
    /// Each call is one frame of pointer input. The stub's Input counts a press only on the first
    /// held frame after an unheld one, so the first held call starts a drag and a call with held
    /// false ends it.
    /// </summary>
    static void Mouse(float x, float y, bool held)
    {
        Host.Mouse(new Vector3(x, y, 0), held);
        Host.Frame();
    }

    [Fact]
    public void J16_Camera_follows_the_helicopter_and_its_button_floats_it_for_dragging_and_glides_back()
    {
        Play.Level(5);
        Camera camera = Scenes.cameraController.GetComponent<Camera>();
        Play.Heli.transform.position = new Vector3(10, 1, 0);
        Host.Frame();
        // At height 1 the camera sits one unit below the helicopter, at z -10, with size 5. At
        // height 4 it sits three units below, and the size grows to 9.5 / 1.5, about 6.33.
        Assert.Equal(new Vector3(10, 0, -10), camera.transform.position);
        Assert.Equal(5f, camera.orthographicSize);
        Play.Heli.transform.position = new Vector3(10, 4, 0);
        Host.Frame();
        Assert.Equal(new Vector3(10, 1, -10), camera.transform.position);
        Play.Near(9.5f / 1.5f, camera.orthographicSize);

        Host.Click(Scenes.cameraButton);
        Assert.True(Scenes.cameraController.floatingCameraMode);
        Assert.False(Scenes.helicopterActivator.helicopterButtons.gameObject.activeSelf);
        Mouse(640, 360, true);
        Mouse(540, 360, true);
        // A pixel spans orthographicSize / 360 world units, 360 being half of the stub's 720-pixel
        // screen height. Dragging left moves the view right: 100 pixels at size 6.33 give 10 +
        // 1.76, about 11.76.
        float dragged = 10 + 100 * camera.orthographicSize / 360;
        Play.Near(dragged, Floating.position.x);
        Mouse(540, 360, false);
        // After release the view keeps gliding. It is still within 0.2 of the drag point at once,
        // but more than 0.1 beyond it a second later.
        Play.Near(dragged, camera.transform.position.x, 0.2f);
        Play.Seconds(1f);
        Assert.True(Floating.position.x > dragged + 0.1f);

        // A second click ends floating mode. A second later the helicopter buttons are back and
        // the camera follows the helicopter again.
        Host.Click(Scenes.cameraButton);
        Play.Seconds(1f);
        Assert.True(Scenes.helicopterActivator.helicopterButtons.gameObject.activeSelf);
        Play.Heli.transform.position = new Vector3(30, 1, 0);
        Host.Frame();
        Assert.Equal(30f, camera.transform.position.x);
    }

    [Fact]
    public void Floating_camera_stays_within_x_minus_20_to_the_border_less_10_and_y_0_to_10()
    {
        Play.Level(5);
        Host.Click(Scenes.cameraButton);
        Mouse(640, 360, true);
        Mouse(100000, 100000, true);
        // Dragging right and up moves the view left and down. So the huge drag pins the view at
        // the low corner (-20, 0), and the opposite drag pins it at (95, 10).
        Assert.Equal(new Vector3(-20, 0, 0), Floating.position);
        Mouse(-100000, -100000, true);
        Assert.Equal(new Vector3(95, 10, 0), Floating.position);
    }

    [Fact]
    public void J17_Backgrounds_drift_with_time_follow_the_target_and_grow_and_rise_with_its_height()
    {
        Play.Level(5);
        Renderer[] layers = Scenes.parallaxScroll.backgrounds;
        Play.Heli.transform.position = new Vector3(20, 1, 0);
        Host.Frame();
        float clouds = layers[1].material.mainTextureOffset.x;
        Host.Frame();
        // Layer 1 drifts by 0.05 × 0.005 each frame whatever the helicopter does. Layer 2's offset
        // is the helicopter's x × 0.005, here 0.1, and layer 0 follows x.
        Play.Near(clouds + 0.05f * 0.005f, layers[1].material.mainTextureOffset.x, 1e-6f);
        Play.Near(20 * 0.005f, layers[2].material.mainTextureOffset.x, 1e-6f);
        Assert.Equal(20f, layers[0].transform.position.x);
        Assert.Equal(23.5008f, layers[0].transform.localScale.x);
        Play.Near(20 / 1.8f, Scenes.itemsManager.backgroundRewinder.transform.position.x);

        Play.Heli.transform.position = new Vector3(20, 10, 0);
        Host.Frame();
        Play.Near(48.7008f, layers[2].transform.localScale.x);
        Play.Near(27.3942f, layers[2].transform.localScale.y);
        Play.Near(10.5f, layers[0].transform.position.y);
        Play.Near(11.4f, layers[2].transform.position.y);

        Play.Fresh();
        Play.NewSave();
        Host.Load("MenuScene");
        Host.Frames(4);
        // Four menu frames give the menu clouds the same per-frame drift: 4 × 0.05 × 0.005 =
        // 0.001.
        Play.Near(4 * 0.05f * 0.005f, Scenes.menuClouds.background1.material.mainTextureOffset.x, 1e-6f);
    }

    [Fact]
    public void J18_Menu_camera_zooms_in_to_4_drifting_right_and_up_and_back_out_to_5()
    {
        Play.Fresh();
        Play.NewSave();
        Host.Load("MenuScene");
        Host.Frame();
        MenuCamera menu = Scenes.menuCamera;
        Camera camera = menu.GetComponent<Camera>();

        menu.StartCoroutine(menu.ZoomInCamera());
        Play.Seconds(0.6f);
        // Zooming in reaches a size of 3.9 to 4 within 0.6 s. The parallax camera's size matches,
        // and the view is near (1, 0.5).
        Assert.InRange(camera.orthographicSize, 3.9f, 4f);
        Assert.Equal(camera.orthographicSize, menu.parallaxCamera.orthographicSize);
        Play.Near(1f, menu.transform.position.x, 0.05f);
        Play.Near(0.5f, menu.transform.position.y, 0.03f);

        menu.StartCoroutine(menu.ZoomOutCamera());
        Play.Seconds(0.6f);
        Assert.InRange(camera.orthographicSize, 5f, 5.1f);
        Play.Near(0f, menu.transform.position.x, 0.1f);
    }
}
