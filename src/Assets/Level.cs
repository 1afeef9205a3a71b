/*
 * Serializable level data: a Level holds its name, author, file name, line health, green limit,
 * score and a list of DrawItem entries. Each entry gives a shape type, descriptor, start and end
 * coordinates, and breakable and health values.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class DrawItem
{
    public DrawObjects type;
    public DrawDescr dd;
    public float startX, startY, endX, endY;
    public bool IsBreakable;
    public int Health;
    public int ExtraInt;

    public DrawItem()
    {
        type = DrawObjects.None;
        dd = new DrawDescr();
    }
};

[System.Serializable]
public class Level
{
    public string LevelName;
    public string LevelAuthor;
    public string FileName;
    public int LineHealth;
    public int GreenLimit;
    public LevelScore Score;
    public List<DrawItem> DrawItemsList;

    /// <summary>
    /// A new level starts locked, with line health 4 and an empty item list.
    /// </summary>
    public Level()
    {
        DrawItemsList = new List<DrawItem>();
        Score = LevelScore.locked;
        LineHealth = 4;
    }
}
