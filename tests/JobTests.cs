/*
 * Drives the example's scene with the same lines the console takes, and checks positions, active
 * flags, shown frames and the endings count. xUnit makes a new instance for each test, so each
 * test gets its own Player with its clock at zero.
 */
using UnityEngine;
using Xunit;

// The example's scene and input lines; the count is static, so these tests run one at a time.
public class JobTests
{
    readonly Player player = new();

    void Do(params string[] lines)
    {
        foreach (var line in lines) player.Do(line);
    }

    Vector3 At(string name) => player.scene[name].transform.position;

    /// <summary>
    /// Throws if the object has no Renderer, and gives null when no texture is shown yet.
    /// </summary>
    string Shows(string name) => player.scene[name].GetComponent<Renderer>().material.mainTexture?.name;

    [Fact]
    public void ActiveInactiveSwapsWhichIsActive()
    {
        Do("On OnMouseDown");
        Assert.False(player.scene["On"].activeSelf);
        Assert.True(player.scene["Off"].activeSelf);
        // This reaches Off only because the first click made it active, since SendMessage ignores
        // inactive objects.
        Do("Off OnMouseDown");
        Assert.True(player.scene["On"].activeSelf);
        Assert.False(player.scene["Off"].activeSelf);
    }

    [Fact]
    public void DragMovesPictureAndTwinToPointerHeight()
    {
        // 600 pixels span 10 units around the camera: 450 is 2.5 up.
        Do("mouse 100 450", "Picture OnMouseDrag");
        // A pointer x of 100 would map to -5, so x staying 0 means only the height follows the
        // pointer.
        Assert.Equal(new Vector3(0, 2.5f, 0), At("Picture"));
        Assert.Equal(new Vector3(3, 2.5f, 0), At("Twin"));
    }

    [Fact]
    public void EndlessGifLoops()
    {
        // At 10 frames a second, 0.25 seconds is 2.5 frames, shown as Loop2.
        Do("frame 0.25");
        Assert.Equal("Loop2", Shows("Loop"));
        // 0.45 seconds is 4.5 frames, and with four frames that wraps to Loop0.
        Do("frame 0.2");
        Assert.Equal("Loop0", Shows("Loop"));
    }

    [Fact]
    public void OnceGifHoldsLastFrameEvenWhenGameFramesSkipIt()
    {
        // Clicked at 1 second, so 0.12 seconds later is 1.2 frames, shown as Once1.
        Do("frame 1", "Once OnMouseDown", "frame 0.12");
        Assert.Equal("Once1", Shows("Once"));
        // Both 0.45 and 1.45 seconds after the click lie past the fourth frame, so Once3 is
        // expected to stay.
        Do("frame 0.33", "frame 1");
        Assert.Equal("Once3", Shows("Once"));
        // A second click restarts from its own time: 0.05 seconds is 0.5 frames, shown as Once0.
        Do("Once OnMouseDown", "frame 0.05");
        Assert.Equal("Once0", Shows("Once"));
    }

    [Fact]
    public void CameraShakesAroundWhereItStoodAndComesBackOnStop()
    {
        Do("frame 0.1");
        Assert.Equal(new Vector3(0, 0, -10), At("Camera"));
        Do("Camera StartShaking", "frame 0.1");
        Assert.Equal(new Vector3(0.05f, 0.05f, -10), At("Camera"));
        Do("frame 0.1");
        Assert.Equal(new Vector3(-0.05f, -0.05f, -10), At("Camera"));
        Do("Camera StopShaking", "frame 0.1", "frame 0.1");
        Assert.Equal(new Vector3(0, 0, -10), At("Camera"));
    }

    [Fact]
    public void EndingPlaysOnlyWhenEveryDifferenceIsFound()
    {
        Do("Eraser OnMouseDown", "Difference1 OnMouseDown", "FinalCount OnMouseDown");
        Assert.Equal(0, player.endings);
        Do("Difference2 OnMouseDown", "FinalCount OnMouseDown");
        Assert.Equal(1, player.endings);
        // Expects no second ending after an erase and another count.
        Do("Eraser OnMouseDown", "FinalCount OnMouseDown");
        Assert.Equal(1, player.endings);
    }

    [Fact]
    public void RestartStartsTheCountOver()
    {
        // Restart after both finds is expected to clear them, so the count falls short.
        Do("Eraser OnMouseDown", "Difference1 OnMouseDown", "Difference2 OnMouseDown", "Restart OnMouseDown", "FinalCount OnMouseDown");
        Assert.Equal(0, player.endings);
        Do("Difference1 OnMouseDown", "Difference2 OnMouseDown", "FinalCount OnMouseDown");
        Assert.Equal(1, player.endings);
    }

    [Fact]
    public void ExitEndsThePlayer()
    {
        var ended = false;
        Application.quitting += () => ended = true;
        Do("Exit exit");
        Assert.True(ended);
    }
}
