/*
 * Checks the example level's wiring by sending the messages the engine would and comparing what is
 * logged. The constructor redirects console output before building a fresh Level, so the
 * background music logged at Start is the first line Saw expects. Each fact drives objects through
 * Level.Send and asserts on positions, counts or exact log text.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static Level;

public class Jobs
{
    StringWriter output = new();
    Level level;

    public Jobs()
    {
        System.Console.SetOut(output);
        level = new Level();
        Input.mousePosition = new Vector3(460, 360, 0);
    }

    void Saw(string expected) => Assert.Equal("music: background\n" + expected, output.ToString());

    [Fact]
    public void StartPlaysTheBackgroundMusic()
    {
        Saw("");
    }

    [Fact]
    public void PinFollowsMouseOrIsPushedOnItsHingeAndClicksOnRelease()
    {
        // The mouse is at world (1, 1), so this pin's offset to it is (0, 1), the velocity
        // expected below, while its body stays at (0, 0).
        level.hingedPin.transform.position = new Vector3(1, 0, 0);
        Send(level.pin, "OnMouseDrag");
        Send(level.hingedPin, "OnMouseDrag");
        Send(level.pin, "OnMouseUpAsButton");
        Assert.Equal("(1.00, 1.00)(0.00, 0.00)(0.00, 1.00)", $"{level.pin.rb2D.position}{level.hingedPin.rb2D.position}{level.hingedPin.rb2D.velocity}");
        Saw("sound: pin\n");
    }

    [Fact]
    public void ActivatorLocksAndFreesEveryPin()
    {
        level.pins.DeActivateAll();
        Send(level.pin, "OnMouseDrag");
        Assert.False(level.hingedPin.active || level.pin.rb2D.position.x > 0);
        level.pins.ActivateAll();
        Assert.True(level.pin.active && level.hingedPin.active);
    }

    [Fact]
    public void PartGluesOnceOnlyOnItsSlotAfterActivation()
    {
        // A collider on another drop target, not the part's targetPlace.
        var other = new GameObject("other").AddComponent<DropTriggerEvent>().gameObject.AddComponent<Collider2D>();
        Send(level.part, "OnMouseUpAsButton");
        Send(level.part, "OnTriggerStay2D", level.part.targetPlace);
        level.part.Activate();
        Send(level.part, "OnMouseUpAsButton");
        Send(level.part, "OnTriggerStay2D", other);
        Send(level.part, "OnTriggerStay2D", level.part.targetPlace);
        Send(level.part, "OnTriggerStay2D", level.part.targetPlace);
        // One pin sound per release but a single glue: none before Activate, none for the other
        // collider, none for the second stay.
        Saw("sound: pin\nsound: pin\ndrop: part glued, pins locked\nsound: glue\n");
    }

    [Fact]
    public void BallWinsOnceEachZoneIsEnteredAndCountsDownOnExit()
    {
        Send(level.zones[0], "OnTriggerEnter2D", level.body);
        Send(level.zones[0], "OnTriggerEnter2D", level.body);
        Send(level.zones[1], "OnTriggerEnter2D", level.body);
        Send(level.zones[1], "OnTriggerExit2D", level.body);
        Assert.Equal(1, level.ball.count);
        // The repeat entry into Zone A logs nothing, and leaving Zone B logs it again and leaves
        // the count at 1.
        Saw("Zone A\nZone B\nwin: part freed\nZone B\n");
    }

    [Fact]
    public void TextButtonPlaysTextAndWinsAtMaxcount()
    {
        Send(level.textButton, "OnMouseDown");
        Send(level.textButton, "OnMouseDown");
        Saw("sound: text\ntext: well done\nsound: text\n");
    }

    [Fact]
    public void HooverFiresEnterWithEffectAndExit()
    {
        Send(level.hover, "OnMouseEnter");
        Send(level.hover, "OnMouseExit");
        Saw("hover: in\nsound: efect\nhover: out\n");
    }

    [Fact]
    public void HintClickFiresItsEvent()
    {
        Send(level.hint, "OnMouseDown");
        Saw("hint: gone\n");
    }

    [Fact]
    public void RopeMovesBySpeedTowardItsHookAndStopsThere()
    {
        Send(level.rope, "Update");
        // The joint starts 2.24 from the hook at (2, 1); a step of 1.5 gives 1.5 / 2.24 of (2, 1),
        // and the remaining 0.74 fits in the next step.
        Assert.Equal("(1.34, 0.67)", level.rope.Joint.position.ToString());
        Send(level.rope, "Update");
        Assert.Equal("(2.00, 1.00)", level.rope.Joint.position.ToString());
    }

    [Fact]
    public void QuitButtonRaisesQuitting()
    {
        // The test attaches its own logging handler; nothing here exits the process.
        Application.quitting += () => Debug.Log("quit");
        Send(level.quitButton, "OnMouseDown");
        Saw("quit\n");
    }
}
