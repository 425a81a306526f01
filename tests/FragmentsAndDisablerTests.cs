/*
 * Checks two scripts in the emulated scene. Disabler must turn off its object's Renderer on Awake.
 * Fragments_old must replace a rock with eight scattered clone fragments only when an object
 * tagged Vehicle or Wheel hits it at a speed between 18 and 18.5 or above. Hit builds the rock
 * with two prefab pieces and sends the collision. Fragments picks out clones by the "(Clone)"
 * suffix that Instantiate adds, so the prefab pieces themselves are never counted.
 */
using UnityEngine;
using Xunit;

public class FragmentsAndDisablerTests : SceneTest
{
    [Fact]
    public void DisablerHidesTheRendererOnAwake()
    {
        GameObject sign = WithScript<Disabler>("Sign");
        // The Renderer is attached before Awake is sent, so it is already there when Disabler
        // wakes.
        Renderer renderer = sign.AddComponent<Renderer>();
        sign.SendMessage("Awake");
        Assert.False(renderer.enabled);
    }

    private static void Hit(float speed, string tag)
    {
        GameObject rock = WithScript<Fragments_old>("Rock");
        // A nonzero z lets the test check that every fragment keeps the rock's depth.
        rock.transform.position = new Vector3(5f, 2f, 3f);
        GameObject pieceA = new GameObject("PieceA");
        pieceA.AddComponent<Rigidbody2D>();
        GameObject pieceB = new GameObject("PieceB");
        pieceB.AddComponent<Rigidbody2D>();
        rock.GetComponent<Fragments_old>().iFragments = new[] { pieceA, pieceB };
        GameObject car = new GameObject("Car");
        car.tag = tag;
        // The velocity lies along y, so its magnitude equals speed exactly: (0, 18.5) has
        // magnitude 18.5.
        rock.SendMessage("OnCollisionEnter2D", new Collision2D { relativeVelocity = new Vector2(0f, speed), gameObject = car });
    }

    private static Rigidbody2D[] Fragments()
    {
        return System.Array.FindAll(Object.FindObjectsOfType<Rigidbody2D>(), body => body.gameObject.name.EndsWith("(Clone)"));
    }

    [Theory]
    [InlineData("Vehicle")]
    [InlineData("Wheel")]
    public void FastVehicleOrWheelShattersTheObject(string tag)
    {
        Hit(18.5f, tag);
        Rigidbody2D[] fragments = Fragments();
        Assert.Equal(8, fragments.Length);
        foreach (Rigidbody2D fragment in fragments)
        {
            // The hit sets (0, -3.7); an impulse of up to 5 on each axis, at mass 1, scatters it.
            Assert.InRange(fragment.velocity.x, -5f, 5f);
            // With speed 18.5 the allowed band runs from -3.7 - 5 = -8.7 up to -3.7 + 5 = 1.3.
            Assert.InRange(fragment.velocity.y, 18.5f * -0.2f - 5f, 18.5f * -0.2f + 5f);
            Vector3 position = fragment.transform.position;
            // Each fragment must land within 2 of the rock's x of 5 and within 1 of its y of 2.
            Assert.InRange(position.x, 3f, 7f);
            Assert.InRange(position.y, 1f, 3f);
            Assert.Equal(3f, position.z);
        }
        // At least one fragment must differ from the first, so the scatter cannot be one shared
        // value.
        Assert.Contains(fragments, fragment => fragment.velocity.x != fragments[0].velocity.x);
        Assert.Null(GameObject.Find("Rock"));
    }

    [Theory]
    [InlineData(18f, "Vehicle")]
    [InlineData(40f, "Player")]
    public void SlowHitOrOtherTagLeavesTheObjectWhole(float speed, string tag)
    {
        // 18 is just below the threshold, and 40 fails only because the tag Player is not
        // accepted.
        Hit(speed, tag);
        Assert.Empty(Fragments());
        Assert.NotNull(GameObject.Find("Rock"));
    }
}
