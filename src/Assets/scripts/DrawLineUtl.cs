/*
 * Builds line-drawn shapes and hit tests from screen-fraction coordinates, where 0 to 1 spans the
 * screen width or height. Every shape goes through drawlineDirect, which maps fractions to pixels
 * and then to world points on the z = 0 plane, and wraps each pair in a DrawLineDir. Shapes are
 * placed by a DrawDescr centre and hl offset and returned as lists, so callers can recolour,
 * rename, retag or turn them into triggers with the Set helpers.
 */
using UnityEngine;
using System.Collections.Generic;


public class DrawLineUtl
{
    /// <summary>
    /// Default materials for the short overloads; both stay null when the parameterless constructor
    /// is used.
    /// </summary>
    private Material m_Mat;
    private PhysicsMaterial2D m_physMat;

    public DrawLineUtl()
    {
    }

    // the scene's materials, for the short forms
    public DrawLineUtl(Material mat, PhysicsMaterial2D physMat)
    {
        m_Mat = mat;
        m_physMat = physMat;
    }

    public DrawLineBase drawlineDirect(float startx, float starty, float endx, float endy)
    {
        // Short form: the stored materials, not breakable, health 4.
        return drawlineDirect(startx, starty, endx, endy, m_Mat, m_physMat, false, 4);
    }

    public GameObject DrawCircle(float posx, float posy)
    {
        // Short form with radius 0.01 and mass 0.5, forwarded to DrawBall.DrawNewBall.
        return DrawCircle(posx, posy, 0.01f, 0.5f, m_Mat);
    }

    public DrawLineBase drawlineDirect(float startx, float starty, float endx, float endy, Material mat, PhysicsMaterial2D physMat, bool isBreakable = false, int health = 4)
    {
        // convert the screen coordinates to position in the world
        Vector3 start = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * startx, Screen.height * starty, 0));
        Vector3 end = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * endx, Screen.height * endy, 0));
        // ScreenToWorldPoint with screen z 0 returns a point at the camera's own z, and zeroing z
        // puts both ends on the 2D plane. For example, startx 0.25 on an 800-pixel-wide screen
        // gives pixel x 200 before conversion.
        start.z = 0;
        end.z = 0;

        return new DrawLineDir(start, end, mat, physMat, isBreakable, health);
    }

    public GameObject DrawCircle(float posx, float posy, float radius, float mass, Material mat)
    {
        return DrawBall.DrawNewBall(posx, posy, radius, mass, mat);
    }

    /// <summary>
    /// Seven lines around (centx, centy) with no physics material. A frame spans centx - 0.5hl to
    /// centx + 1.5hl and centy ± 1.5hl, and its left side covers only the lower half. A shaft runs
    /// from that left side to a right-pointing arrowhead at centx + hl.
    /// </summary>
    public List<DrawLineBase> DrawReset(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>()
        {
            drawlineDirect(dd.centx - 0.5f * dd.hl, dd.centy + 1.5f * dd.hl, dd.centx + 1.5f * dd.hl, dd.centy + 1.5f * dd.hl, mat, null, false),
            drawlineDirect(dd.centx - 0.5f * dd.hl, dd.centy - 1.5f * dd.hl, dd.centx + 1.5f * dd.hl, dd.centy - 1.5f * dd.hl, mat, null, false),
            drawlineDirect(dd.centx + 1.5f * dd.hl, dd.centy + 1.5f * dd.hl, dd.centx + 1.5f * dd.hl, dd.centy - 1.5f * dd.hl, mat, null, false),
            drawlineDirect(dd.centx - 0.5f * dd.hl, dd.centy - 1.5f * dd.hl, dd.centx - 0.5f * dd.hl, dd.centy, mat, null, false),
            drawlineDirect(dd.centx - 0.5f * dd.hl, dd.centy, dd.centx + dd.hl, dd.centy, mat, null, false),
            drawlineDirect(dd.centx + dd.hl, dd.centy, dd.centx, dd.centy + dd.hl, mat, null, false),
            drawlineDirect(dd.centx + dd.hl, dd.centy, dd.centx, dd.centy - dd.hl, mat, null, false)
        };
        return lines;
    }

    /// <summary>
    /// A shaft from centx + hl to centx - hl on centy, with its head at the left end and each head
    /// stroke rising or falling by hl.
    /// </summary>
    public List<DrawLineBase> DrawLeftArrow(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>()
        {
            drawlineDirect(dd.centx + dd.hl, dd.centy, dd.centx - dd.hl, dd.centy, mat, null, false),
            drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx, dd.centy + dd.hl, mat, null, false),
            drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx, dd.centy - dd.hl, mat, null, false)
        };
        return lines;
    }

    /// <summary>
    /// The same shaft as the left arrow, with the head at centx + hl.
    /// </summary>
    public List<DrawLineBase> DrawRightArrow(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>()
        {
            drawlineDirect(dd.centx + dd.hl, dd.centy, dd.centx - dd.hl, dd.centy, mat, null, false),
            drawlineDirect(dd.centx + dd.hl, dd.centy, dd.centx, dd.centy + dd.hl, mat, null, false),
            drawlineDirect(dd.centx + dd.hl, dd.centy, dd.centx, dd.centy - dd.hl, mat, null, false)
        };
        return lines;
    }

    public List<DrawLineBase> DrawPause(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>();
        // Two full-height bars, each hl / 4 either side of centre; for hl 0.04 they sit at centx ±
        // 0.01.
        float offset = dd.hl / 4;
        lines.Add(drawlineDirect(dd.centx + offset, dd.centy + dd.hl, dd.centx + offset, dd.centy - dd.hl, mat, null, false));
        lines.Add(drawlineDirect(dd.centx - offset, dd.centy + dd.hl, dd.centx - offset, dd.centy - dd.hl, mat, null, false));
        return lines;
    }

    /// <summary>
    /// A square outline with corners at centx ± hl, centy ± hl in fractions. On a non-square screen
    /// its pixel width and height differ, because x scales by Screen.width and y by Screen.height.
    /// </summary>
    public List<DrawLineBase> DrawTarget(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>()
        {
            drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy + dd.hl, mat, null, false),
            drawlineDirect(dd.centx - dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false),
            drawlineDirect(dd.centx + dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false),
            drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx - dd.hl, dd.centy - dd.hl, mat, null, false),
        };
        return lines;
    }

    /// <summary>
    /// The digit lines come from a DrawNumber, which works on its own copy of dd, so the caller's
    /// centre is not moved.
    /// </summary>
    public List<DrawLineBase> DrawLineCounterNumber(int value, DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>();
        DrawNumber dn = new DrawNumber(value, dd, mat);
        lines.AddRange(dn.GetLines());
        return lines;
    }

    public List<DrawLineBase> DrawCounterX(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>();
        float length = dd.hl * 0.75f;
        // Two crossing strokes ending at centy ± 0.75hl, running from centx - 3hl (4 × 0.75hl) to
        // centx - 2hl; for hl 0.02 that is 0.06 to 0.04 left of centre.
        lines.Add(drawlineDirect(dd.centx - 4.0f * length, dd.centy + length, dd.centx - 2.0f * dd.hl, dd.centy - length, mat, null, false));
        lines.Add(drawlineDirect(dd.centx - 4.0f * length, dd.centy - length, dd.centx - 2.0f * dd.hl, dd.centy + length, mat, null, false));
        return lines;
    }

    public List<DrawLineBase> DrawLineCounterGUI(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>();
        // One slanted stroke left of the X, from centx - 4.25hl at the bottom to centx - 3.75hl at
        // the top.
        lines.Add(drawlineDirect(dd.centx - 4.25f * dd.hl, dd.centy - 1.25f * dd.hl, dd.centx - 3.75f * dd.hl, dd.centy + 1.25f * dd.hl, mat, null, false));
        // Colouring before the X is appended keeps the X out of the green recolour.
        SetLinesColor(lines, Color.green);
        lines.AddRange(DrawCounterX(dd, mat));
        return lines;
    }

    /// <summary>
    /// Recolours the first LineRenderer on each line's object and returns the same list, so shape
    /// methods can return the call directly.
    /// </summary>
    public List<DrawLineBase> SetLinesColor(List<DrawLineBase> lines, Color color)
    {
        foreach (DrawLineBase dl in lines)
        {
            dl.GetGameObject().GetComponents<LineRenderer>()[0].SetColors(color, color);
        }
        return lines;
    }

    public DrawLineBase SetLineColor(DrawLineBase line, Color color)
    {
        line.GetGameObject().GetComponents<LineRenderer>()[0].SetColors(color, color);
        return line;
    }

    public void SetLinesTrigger(List<DrawLineBase> lines)
    {
        foreach (DrawLineBase dl in lines)
        {
            // A trigger collider lets physics bodies pass through and only raises trigger events.
            dl.GetGameObject().GetComponents<EdgeCollider2D>()[0].isTrigger = true;
        }
    }

    public void SetLinesName(List<DrawLineBase> lines, string name)
    {
        foreach (DrawLineBase dl in lines)
        {
            dl.GetGameObject().name = name;
        }
    }

    public void SetLinesTag(List<DrawLineBase> lines, string tag)
    {
        foreach (DrawLineBase dl in lines)
        {
            dl.GetGameObject().tag = tag;
        }
    }


    /// <summary>
    /// Tests a pixel-space point, such as a touch, against a rectangle given in screen fractions.
    /// The comparisons are strict, so edge points are outside, and the start values must be the
    /// smaller ones or nothing matches.
    /// </summary>
    public bool IsPointInRect(Vector3 touch, float startx, float starty, float endx, float endy)
    {
        float x1 = Screen.width * startx, y1 = Screen.height * starty;
        float x2 = Screen.width * endx, y2 = Screen.height * endy;

        if (touch.x > x1 && touch.x < x2 && touch.y > y1 && touch.y < y2)
        {
            return true;
        }

        return false;
    }

    public bool IsPointInRegion(Vector3 point, DrawDescr dd)
    {
        // For centx 0.5 and hl 0.1 on a 1000-pixel width, the region accepts x strictly between
        // 400 and 600.
        float x1 = Screen.width * (dd.centx - dd.hl), y1 = Screen.height * (dd.centy - dd.hl);
        float x2 = Screen.width * (dd.centx + dd.hl), y2 = Screen.height * (dd.centy + dd.hl);

        if (point.x > x1 && point.x < x2 && point.y > y1 && point.y < y2)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Yellow strokes: a full-height line at centx closed into a right-pointing triangle with its
    /// tip at centx + hl, plus a parallel bar at centx - 0.5hl.
    /// </summary>
    public List<DrawLineBase> PowerUpSlowMotion(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>();
        lines.Add(drawlineDirect(dd.centx, dd.centy - dd.hl, dd.centx, dd.centy + dd.hl, mat, null, false));
        lines.Add(drawlineDirect(dd.centx, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy, mat, null, false));
        lines.Add(drawlineDirect(dd.centx, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy, mat, null, false));
        lines.Add(drawlineDirect(dd.centx - 0.5f * dd.hl, dd.centy - dd.hl, dd.centx - 0.5f * dd.hl, dd.centy + dd.hl, mat, null, false));
        return SetLinesColor(lines, Color.yellow);
    }

    /// <summary>
    /// Four cyan strokes through the centre: a vertical, a horizontal reaching 0.85hl, and two
    /// diagonals reaching 0.75hl.
    /// </summary>
    public List<DrawLineBase> PowerUpFreeze(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>();
        lines.Add(drawlineDirect(dd.centx, dd.centy - dd.hl, dd.centx, dd.centy + dd.hl, mat, null, false));
        lines.Add(drawlineDirect(dd.centx - 0.85f * dd.hl, dd.centy, dd.centx + 0.85f * dd.hl, dd.centy, mat, null, false));
        lines.Add(drawlineDirect(dd.centx - 0.75f * dd.hl, dd.centy + 0.75f * dd.hl, dd.centx + 0.75f * dd.hl, dd.centy - 0.75f * dd.hl, mat, null, false));
        lines.Add(drawlineDirect(dd.centx - 0.75f * dd.hl, dd.centy - 0.75f * dd.hl, dd.centx + 0.75f * dd.hl, dd.centy + 0.75f * dd.hl, mat, null, false));
        return SetLinesColor(lines, Color.cyan);
    }

    /// <summary>
    /// Ten magenta strokes: a cross with two-stroke heads whose tips sit hl from centre, each barb
    /// 0.35hl back and 0.35hl across.
    /// </summary>
    public List<DrawLineBase> PowerUpEnlarge(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>();
        lines.Add(drawlineDirect(dd.centx, dd.centy - dd.hl, dd.centx, dd.centy + dd.hl, mat, null, false));
        lines.Add(drawlineDirect(dd.centx - 0.85f * dd.hl, dd.centy, dd.centx + 0.85f * dd.hl, dd.centy, mat, null, false));
        lines.Add(drawlineDirect(dd.centx, dd.centy - dd.hl, dd.centx + 0.35f * dd.hl, dd.centy - 0.65f * dd.hl, mat, null, false));
        lines.Add(drawlineDirect(dd.centx, dd.centy - dd.hl, dd.centx - 0.35f * dd.hl, dd.centy - 0.65f * dd.hl, mat, null, false));
        lines.Add(drawlineDirect(dd.centx, dd.centy + dd.hl, dd.centx + 0.35f * dd.hl, dd.centy + 0.65f * dd.hl, mat, null, false));
        lines.Add(drawlineDirect(dd.centx, dd.centy + dd.hl, dd.centx - 0.35f * dd.hl, dd.centy + 0.65f * dd.hl, mat, null, false));
        lines.Add(drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx - 0.65f * dd.hl, dd.centy + 0.35f * dd.hl, mat, null, false));
        lines.Add(drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx - 0.65f * dd.hl, dd.centy - 0.35f * dd.hl, mat, null, false));
        lines.Add(drawlineDirect(dd.centx + dd.hl, dd.centy, dd.centx + 0.65f * dd.hl, dd.centy + 0.35f * dd.hl, mat, null, false));
        lines.Add(drawlineDirect(dd.centx + dd.hl, dd.centy, dd.centx + 0.65f * dd.hl, dd.centy - 0.35f * dd.hl, mat, null, false));
        return SetLinesColor(lines, Color.magenta);
    }

};
