/*
 * Runs single components, LightMove and UPCanvasRota, without starting the game, and checks them
 * by time alone. The constructor resets the runner to a scene before each test. Test
 * parallelization is off for the whole assembly because the tests share the runner's static state.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>First-commit components that run on the engine stand-in alone.</summary>
public class WorldTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every one of them.
    /// </summary>
    public WorldTests() { Runner.Reset("Test"); }

    [Fact]
    public void LightMoveStepsEveryTenSecondsAndTurnsAtEachEnd()
    {
        var light = new GameObject("Directional Light").AddComponent<Light>();
        light.intensity = 0.4f;
        var move = light.gameObject.AddComponent<LightMove>();
        move.iskai = true;
        move.Init();
        // From 0.4 the light steps by 0.2 every ten seconds: 0.4 at 9.9 s, 0.2 at 10.1 s, 0 at
        // 30.1 s, 0.2 at 40.1 s, 1.6 at 110.1 s and 1.4 at 130.1 s. As these numbers show, it
        // holds for one step at each end before turning.
        Runner.Run(9.9f);
        Assert.Equal(0.4f, light.intensity, 3);
        Runner.Run(0.2f);
        Assert.Equal(0.2f, light.intensity, 3);
        Runner.Run(20f);
        Assert.Equal(0f, light.intensity, 3);
        Runner.Run(10f);
        Assert.Equal(0.2f, light.intensity, 3);
        Runner.Run(70f);
        Assert.Equal(1.6f, light.intensity, 3);
        Runner.Run(20f);
        Assert.Equal(1.4f, light.intensity, 3);
    }

    [Fact]
    public void SpeechBubbleFadesInItsLastSecondThenIsDestroyed()
    {
        var bubble = new GameObject("Bubble");
        Text name = Child(Child(bubble, "NBack").gameObject, "NameShow").gameObject.AddComponent<Text>();
        Child(Child(bubble, "DBack").gameObject, "Dialogue").gameObject.AddComponent<Text>();
        Image back = bubble.transform.Find("NBack").GetComponent<Image>();
        bubble.AddComponent<UPCanvasRota>();
        // The name text stays white until the last second. At 1.6 s it has faded to about 0.4
        // alpha and the back image to about 0.2, and by 2.1 s the bubble is destroyed.
        Runner.Run(0.5f);
        Assert.Equal(Color.white, name.color);
        Runner.Run(1.1f);
        Assert.InRange(name.color.a, 0.3f, 0.5f);
        Assert.InRange(back.color.a, 0.15f, 0.25f);
        Runner.Run(0.5f);
        Assert.True(bubble == null);
    }

    static Transform Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        // Only the containers whose names end in Back get an Image, and the NBack one is read back
        // in the fade check.
        if (name.EndsWith("Back")) child.AddComponent<Image>();
        return child.transform;
    }
}
