/*
 * Wraps a mutable Vector2 position that callers read with GetPosition and replace with
 * SetPosition.
 */
using System.Xml.Serialization;
using UnityEngine;

public class Tile
{
    Vector2 _position;
    public Tile(Vector2 position)
    {
        _position = position;
    }
    public Vector2 GetPosition()
    {
        return _position;
    }
    public void SetPosition(Vector2 position)
    {
        _position = position;
    }
}
