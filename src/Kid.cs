using UnityEngine;

/// <summary>
/// A kid in the waiting line: the component on the line's KidTemplate.
/// </summary>
public class Kid : MonoBehaviour
{
}
