/*
 * Declares nine touch-position values and a struct pairing an index, a distance and a name.
 */
using UnityEngine;
using UnityEngine.UI;

public enum TouchPosition {
    Top,
    Middle,
    Bottom,
    TopLeft,
    TopRight,
    MiddleLeft,
    MiddleRight,
    BottomLeft,
    BottomRight
}

struct casthit {
    public int index;
    public float distance;
    public string name;
}
