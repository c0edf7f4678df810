/*
 * Checks the waiting line by laying a fresh scene with Scene.Lay, playing frames with
 * Engine.Frame, and asserting on slot indexes, spawning, moving on and reset.
 */
using UnityEngine;
using Xunit;

public class WaitingLineTests
{
    [Fact]
    public void PlacesAreSlotsInOrderThenEnding()
    {
        // Expects only "Slot" places and the ending to count: slots 0 and 1 sit at children 0 and
        // 2, the ending at child 3 is index 2, and index 3 throws.
        WaitingLine line = Scene.Lay("Slot", "Door", "Slot", "Ending");
        Engine.Frame(1);
        Assert.Equal(2, line.GetLastSlotIndex());
        Assert.Same(line.transform[2], line.GetSlotPosition(1));
        Assert.Same(line.transform[3], line.GetSlotPosition(2));
        Assert.Throws<UnityException>(() => line.GetSlotPosition(3));
    }

    [Fact]
    public void KidSpawnsAtFreeFrontOnCooldownOfPlay()
    {
        WaitingLine line = Scene.Lay("Slot", "Ending");
        line.SpawnCooldown = 2;
        Engine.Frame(1);
        Assert.IsType<Kid>(line.m_peopleInLine[0]);
        Engine.Frame(1);
        line.SetFreeSlot(0);
        Game.instance.paused = true;
        // With a cooldown of 2, the test expects the paused 5 seconds not to count: the slot is
        // still empty after one unpaused frame and filled after a second.
        Engine.Frame(5);
        Game.instance.paused = false;
        Engine.Frame(1);
        Assert.Null(line.m_peopleInLine[0]);
        Engine.Frame(1);
        Assert.IsType<Kid>(line.m_peopleInLine[0]);
    }

    [Fact]
    public void KidWalksOnToBeforeNextTakenPlace()
    {
        WaitingLine line = Scene.Lay("Slot", "Slot", "Slot", "Ending");
        Engine.Frame(1);
        Kid kid = (Kid)line.m_peopleInLine[0];
        // With slot 2 taken, a kid at 0 is expected to move on only to 1, and from 1 to have
        // nowhere to go.
        line.SetUsedSlot(2, kid);
        Assert.True(line.GetNextAvailableSlot(0, out int to));
        Assert.Equal(1, to);
        Assert.False(line.GetNextAvailableSlot(1, out to));
        line.SetUsedSlot(3, kid);
        line.SetFreeSlot(0);
        Assert.Same(kid, line.GetKidWaitingIceCream());
    }

    [Fact]
    public void ResetEmptiesLineAndTakesKidsAway()
    {
        WaitingLine line = Scene.Lay("Slot", "Ending");
        Engine.Frame(1);
        line.Reset();
        Assert.All(line.m_peopleInLine.ToArray(), Assert.Null);
        Assert.Empty(GameObject.FindObjectsOfType<Kid>());
    }
}
