using UnityEngine;

/// <summary>
/// Every member is abstract, so each line kind supplies its own drawing, check and removal.
/// </summary>
public abstract class DrawLineBase
{
    public abstract void DrawL();

    // tells whether the line's object still stands
    public abstract bool CleanL();

    public abstract void destroy();

    public abstract GameObject GetGameObject();
};
