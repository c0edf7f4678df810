// The engine's part: lays the scene, as in Unity's editor, and plays three frames.
using UnityEngine;

WaitingLine line = Scene.Lay(args.Length > 0 ? args : new[] { "Slot", "Slot", "Ending" });
for (int frame = 1; frame <= 3; frame++)
{
    Engine.Frame(1);
    string text = "frame " + frame;
    for (int i = 0; i <= line.GetLastSlotIndex(); i++)
    {
        text += " " + line.GetSlotPosition(i).name + (line.m_peopleInLine[i] == null ? " free" : " kid");
    }
    System.Console.WriteLine(text);
}

/// <summary>
/// The scene that a Unity author lays in the editor.
/// </summary>
public static class Scene
{
    public static WaitingLine Lay(params string[] places)
    {
        new GameObject("Game").AddComponent<Game>();
        WaitingLine line = new GameObject("WaitingLine").AddComponent<WaitingLine>();
        foreach (string place in places)
        {
            new GameObject(place).transform.SetParent(line.transform);
        }
        line.KidTemplate = new GameObject("Kid").AddComponent<Kid>().gameObject;
        return line;
    }
}
