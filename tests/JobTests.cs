using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One short test a job of ../shared/JOBS.md, through the scene that the host builds.</summary>
public class JobTests
{
    [Fact]
    public void StartShowsTheLockScreenAndUpdateKeepsTheWindowAtNineToSixteen()
    {
        Screen.SetResolution(1080, 1920, true);
        var scene = Scene.Load();
        var gm = scene.gm;

        Assert.Equal(new[] { gm.departCanvas }, scene.EnabledCanvases);
        Assert.False(gm.falseEntryText.enabled);
        Assert.False(gm.mailButton.interactable || gm.photoButton.interactable || gm.fbButton.interactable);
        Assert.False(Screen.fullScreen);

        Screen.SetResolution(450, 300, false);
        scene.Frame();
        Assert.Equal((450, 800), (Screen.width, Screen.height));
    }
}
