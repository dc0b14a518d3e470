/*
 * Builds a bare scene with a 40-unit floor and a hero two units above it, then drives
 * PlayerPlatformerController through typed input and checks the body's velocity, the sprite's flip
 * and the Animator parameters.
 */
using UnityEngine;
using Xunit;

public class PlatformerTests
{
    [Fact]
    public void RunsFallsLandsAndJumpsOnlyFromTheFloor()
    {
        Host.Reset();
        Rigidbody2D rb = null;
        Host.Build(() =>
        {
            Scenes.Add<BoxCollider2D>(Scenes.Obj("Floor"), b => b.size = new Vector2(40, 1));
            GameObject go = Scenes.Obj("Hero", 0, 2);
            rb = Scenes.Add<Rigidbody2D>(go);
            Scenes.Add<BoxCollider2D>(go);
            Scenes.Add<SpriteRenderer>(go);
            Scenes.Add<Animator>(go);
            Scenes.Add<PlayerPlatformerController>(go);
        });
        SpriteRenderer sr = rb.GetComponent<SpriteRenderer>();
        Animator an = rb.GetComponent<Animator>();
        // The hero lands within these seven frames, so vertical velocity is 0 and grounded is
        // true.
        Play.Walk(-1, 0, 7);
        Assert.Equal(new Vector2(-7, 0), rb.velocity);
        Assert.True(sr.flipX);
        Assert.True(an.GetBool("grounded"));
        // The animator gets the speed over the run speed: 7 / 7 = 1.
        Assert.Equal(1, an.GetFloat("velocityX"));
        Play.Walk(1, 0, 1);
        Assert.Equal(7, rb.velocity.x);
        Assert.False(sr.flipX);
        Play.Press("Jump");
        Assert.Equal(7, rb.velocity.y);
        Play.Frames(1);
        // Releasing the jump halves the rise (7 to 3.5), then one frame of gravity removes 9.81 *
        // 0.1 = 0.981.
        Assert.Equal(3.5f - .981f, rb.velocity.y, 3);
        // Falling now: a press in the air neither jumps nor, released, halves the fall.
        Play.Frames(3);
        Play.Press("Jump");
        Play.Frames(1);
        // Frames since the release: 1 + 3 + 1 + 1 = 6, each taking 0.981.
        Assert.Equal(3.5f - 6 * .981f, rb.velocity.y, 3);
        Assert.False(an.GetBool("grounded"));
    }
}
