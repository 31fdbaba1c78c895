using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The engine stand-in keeps static state: the scene, the time and PlayerPrefs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    private static void AssertVector(float x, float y, Vector3 v)
    {
        Assert.Equal(x, v.x, 3);
        Assert.Equal(y, v.y, 3);
    }

    [Fact]
    public void JoystickGivesOffsetOverRadiusHeldToLengthOne()
    {
        GameObject joystick = new GameObject("joystick");
        joystick.transform.position = new Vector3(-400, -300, 0);
        VJHandler stick = joystick.AddComponent<VJHandler>();
        PlayerLoop.Send<IPointerDownHandler>(joystick, h => h.OnPointerDown(new PointerEventData { position = new Vector2(-370, -340) }));
        AssertVector(0.3f, -0.4f, stick.InputDirection);
        PlayerLoop.Send<IDragHandler>(joystick, h => h.OnDrag(new PointerEventData { position = new Vector2(-100, 100) }));
        AssertVector(0.6f, 0.8f, stick.InputDirection);
        PlayerLoop.Send<IPointerUpHandler>(joystick, h => h.OnPointerUp(new PointerEventData()));
        AssertVector(0, 0, stick.InputDirection);
    }
}
