/*
 * Base for items placed at a screen-fraction centre. The constructor creates a sprite object in
 * world space, lets the subclass draw it, then adds a trigger box collider and an ItemColl, whose
 * hit flag GetIsHit reports.
 */
using UnityEngine;

public abstract class Items
{
    public DrawDescr DrawDesc;
    protected GameObject obj;

    protected abstract void Draw(DrawDescr dd, Material mat, object Extra = null);
    public abstract object Effect();

    public Items(DrawDescr dd, Material mat, object Extra = null)
    {
        obj = new GameObject();
        obj.AddComponent<SpriteRenderer>();

        // convert the screen coordinates to position in the world
        Vector3 pos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * dd.centx, Screen.height * dd.centy, 0));
        pos.z = 0;
        obj.transform.position = pos;

        // Draw runs inside the base constructor before any subclass constructor body, so it can
        // rely only on its arguments and obj.
        Draw(dd, mat, Extra);

        obj.AddComponent<BoxCollider2D>();
        obj.GetComponent<BoxCollider2D>().isTrigger = true;
        obj.AddComponent<ItemColl>();
    }

    public bool GetIsHit()
    {
        return obj.GetComponent<ItemColl>().GetIsHit();
    }

    public void Destroy()
    {
        Object.Destroy(obj);
    }

    public GameObject GetGameObject()
    {
        return obj;
    }
};
