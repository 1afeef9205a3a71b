/*
 * Defines the pickups a level can place, each derived from Items. Draw gives the item's object its
 * icon sprite at scale 0.04, and Effect changes the object named "ball" and returns null. Bomb
 * destroys the ball, the gravity items divide, multiply or zero its gravity scale, and the wind
 * items push it sideways. All but the bomb also recolour its trail. ItemColl is the trigger
 * component that records whether the ball has entered an item.
 */
using System;
using UnityEngine;

public class Bomb : Items
{
    public Bomb(DrawDescr dd, Material mat)
        : base(dd, mat)
    {

    }

    /// <summary>
    /// The dd, mat and Extra arguments are not read here; only the sprite and scale of this.obj are
    /// set.
    /// </summary>
    protected override void Draw(DrawDescr dd, Material mat, System.Object Extra = null)
    {
        this.obj.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("iconbomb");
        ScaleSprite.Scale(this.obj, 0.04f);
    }

    public override System.Object Effect()
    {
        GameObject ball = GameObject.Find("ball");
        // Unlike the other effects, the bomb checks for the ball first, so a missing ball is
        // simply skipped.
        if (ball != null)
        {
            UnityEngine.Object.Destroy(ball);
        }
        return null;
    }
}

public class GravityDec : Items
{
    public GravityDec(DrawDescr dd, Material mat)
        : base(dd, mat)
    {

    }

    protected override void Draw(DrawDescr dd, Material mat, System.Object Extra = null)
    {
        this.obj.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("iconlight");
        ScaleSprite.Scale(this.obj, 0.04f);
    }

    public override System.Object Effect()
    {
        // Dividing instead of setting makes repeated pickups compound: a scale of 1 becomes 0.2,
        // then 0.04.
        GameObject.Find("ball").GetComponent<Rigidbody2D>().gravityScale /= 5;
        GameObject.Find("ball").GetComponent<LineRenderer>().SetColors(Color.green, Color.green);
        return null;
    }
}

public class GravityInc : Items
{
    public GravityInc(DrawDescr dd, Material mat)
        : base(dd, mat)
    {

    }

    protected override void Draw(DrawDescr dd, Material mat, System.Object Extra = null)
    {
        this.obj.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("iconheavy");
        ScaleSprite.Scale(this.obj, 0.04f);
    }

    public override System.Object Effect()
    {
        // Multiplying by 5 cancels one GravityDec, for example 1 → 0.2 → 1.
        GameObject.Find("ball").GetComponent<Rigidbody2D>().gravityScale *= 5;
        GameObject.Find("ball").GetComponent<LineRenderer>().SetColors(Color.gray, Color.gray);
        return null;
    }
}

public class GravityZero : Items
{
    public GravityZero(DrawDescr dd, Material mat)
        : base(dd, mat)
    {

    }

    protected override void Draw(DrawDescr dd, Material mat, System.Object Extra = null)
    {
        this.obj.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("iconrandom");
        ScaleSprite.Scale(this.obj, 0.04f);
    }

    public override System.Object Effect()
    {
        // This overwrites the scale, so later GravityInc or GravityDec pickups multiply or divide
        // zero and leave it at zero.
        GameObject.Find("ball").GetComponent<Rigidbody2D>().gravityScale = 0;
        GameObject.Find("ball").GetComponent<LineRenderer>().SetColors(Color.Lerp(Color.red, Color.yellow, 0.5f),
                                                                       Color.Lerp(Color.red, Color.yellow, 0.5f));
        return null;
    }
}

public class ItemColl : MonoBehaviour
{
    /// <summary>
    /// Once set, the flag is never cleared here, so it reports whether the ball has touched the
    /// item at any time since Start.
    /// </summary>
    private bool IsHit;

    // Use this for initialization
    void Start()
    {
        IsHit = false;
    }
    
    // Update is called once per frame
    void Update()
    {
	
    }

    // mark the item as hit when the ball enters it
    void OnTriggerEnter2D(Collider2D other)
    {
        // Matching is by object name, so any collider named "ball" counts and every other body is
        // ignored.
        if (other.name == "ball")
        {
            IsHit = true;
        }
    }

    public bool GetIsHit()
    { return IsHit; }
}

public class LeftWind : Items
{
    public LeftWind(DrawDescr dd, Material mat)
        : base(dd, mat)
    {

    }

    protected override void Draw(DrawDescr dd, Material mat, System.Object Extra = null)
    {
        this.obj.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("iconleft");
        ScaleSprite.Scale(this.obj, 0.04f);
    }

    public override System.Object Effect()
    {
        // The impulse applies the 5-unit push at once, changing the ball's velocity by 5 divided
        // by its mass.
        GameObject.Find("ball").GetComponent<Rigidbody2D>().AddForce(new Vector2(-5, 0), ForceMode2D.Impulse);
        GameObject.Find("ball").GetComponent<LineRenderer>().SetColors(Color.Lerp(Color.green, Color.white, 0.5f),
                                                                       Color.Lerp(Color.green, Color.white, 0.5f));
        return null;
    }
}

public class RightWind : Items
{
    public RightWind(DrawDescr dd, Material mat)
        : base(dd, mat)
    {

    }

    protected override void Draw(DrawDescr dd, Material mat, System.Object Extra = null)
    {
        this.obj.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("iconright");
        ScaleSprite.Scale(this.obj, 0.04f);
    }

    public override System.Object Effect()
    {
        GameObject.Find("ball").GetComponent<Rigidbody2D>().AddForce(new Vector2(5, 0), ForceMode2D.Impulse);
        GameObject.Find("ball").GetComponent<LineRenderer>().SetColors(Color.Lerp(Color.green, Color.white, 0.5f),
                                                                       Color.Lerp(Color.green, Color.white, 0.5f));
        return null;
    }
}

public class testItem : Items
{
    public testItem(DrawDescr dd, Material mat)
        : base(dd, mat)
    {

    }

    protected override void Draw(DrawDescr dd, Material mat, System.Object Extra = null)
    {
        this.obj.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("iconlight");
        ScaleSprite.Scale(this.obj, 0.04f);
    }

    /// <summary>
    /// Same effect, icon and colour as GravityDec.
    /// </summary>
    public override System.Object Effect()
    {
        GameObject.Find("ball").GetComponent<Rigidbody2D>().gravityScale /= 5;
        GameObject.Find("ball").GetComponent<LineRenderer>().SetColors(Color.green, Color.green);
        return null;
    }
}
