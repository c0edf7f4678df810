using UnityEngine;

/// <summary>
/// The game: its one instance, and whether play is paused.
/// </summary>
public class Game : MonoBehaviour
{
    public static Game instance;
    public bool paused;

    void Awake()
    {
        instance = this;
    }
}
