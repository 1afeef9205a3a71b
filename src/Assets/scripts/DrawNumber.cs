/*
 * Draws a non-negative integer as a row of segment-style digits built from straight lines. The
 * constructor splits the value into decimal digits, most significant first. It draws each digit
 * around a working copy of the descriptor and moves that copy's centx right before the next digit.
 * All the lines are collected for GetLines.
 */
using UnityEngine;
using System.Collections.Generic;

public class DrawNumber
{
    /// <summary>
    /// Created with the parameterless constructor, so only the overloads that take explicit
    /// materials work through it.
    /// </summary>
    DrawLineUtl du;
    List<DrawLineBase> m_lines;
    DrawDescr m_dd;

    public DrawNumber(int value, DrawDescr dd, Material mat)
    {
        // Cloning stops the centx advance in FormDigits from moving the caller's descriptor.
        this.m_dd = dd.Clone();
        this.du = new DrawLineUtl();
        this.m_lines = new List<DrawLineBase>();

        List<int> digits = GetNumDigits(value);
        FormDigits(digits, m_dd, mat);
    }

    /// <summary>
    /// Returns the internal list itself, so the caller and this object see the same entries.
    /// </summary>
    public List<DrawLineBase> GetLines() { return m_lines; }

    /// <summary>
    /// Changes dd.centx in place, so dd must be the private copy; after the loop it sits one slot
    /// past the last digit.
    /// </summary>
    private void FormDigits(List<int> digits, DrawDescr dd, Material mat)
    {
        foreach (int digit in digits)
        {
            m_lines.AddRange(DrawDigit(digit, dd, mat));
            // Advances by 2.5hl, which is 2hl of digit width plus a 0.5hl gap. With centx 0.1 and
            // hl 0.02, three digits centre at 0.1, 0.15 and 0.2.
            dd.centx += dd.hl * 2.5f;
        }
    }

    private List<int> GetNumDigits(int value)
    {

        List<int> digits = new List<int>();
        // Zero needs its own case, because the loop below would not run and no digit would be
        // drawn.
        if (value == 0)
        {
            digits.Add(0);
            return digits;
        }

        // Negative values skip the loop and yield an empty list, so nothing is drawn.
        while (value > 0)
        {
            int digit = value % 10;
            digits.Add(digit);
            value = value / 10;
        }
        // Digits come out least significant first; for 305 the loop yields 5, 0, 3, which is
        // reversed to 3, 0, 5.
        digits.Reverse();
        return digits;
    }

    /// <summary>
    /// Every digit uses the same frame: bars at centy + hl, centy and centy - hl across centx ± hl,
    /// and side strokes at centx ± hl, each covering half the height.
    /// </summary>
    private List<DrawLineBase> DrawDigit(int digit, DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = null;

        // GetNumDigits supplies only 0 to 9; any other value would leave lines null.
        switch (digit)
        {
            case 1:
                lines = Draw1(dd, mat);
                break;

            case 2:
                lines = Draw2(dd, mat);
                break;

            case 3:
                lines = Draw3(dd, mat);
                break;

            case 4:
                lines = Draw4(dd, mat);
                break;

            case 5:
                lines = Draw5(dd, mat);
                break;

            case 6:
                lines = Draw6(dd, mat);
                break;

            case 7:
                lines = Draw7(dd, mat);
                break;

            case 8:
                lines = Draw8(dd, mat);
                break;

            case 9:
                lines = Draw9(dd, mat);
                break;

            case 0:
                lines = Draw0(dd, mat);
                break;
        }
        return lines;
    }

    /// <summary>
    /// A single full-height stroke on centx rather than on a side.
    /// </summary>
    private List<DrawLineBase> Draw1(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>()
        {
            du.drawlineDirect(dd.centx, dd.centy + dd.hl, dd.centx, dd.centy - dd.hl, mat, null, false)
        };

        return lines;
    }

    /// <summary>
    /// Top, middle and bottom bars with the upper-right and lower-left strokes.
    /// </summary>
    private List<DrawLineBase> Draw2(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>()
        {
            du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy + dd.hl, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx + dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy - dd.hl, dd.centx - dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx + dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy, mat, null, false),
        };

        return lines;
    }

    /// <summary>
    /// Three bars with both right-side strokes.
    /// </summary>
    private List<DrawLineBase> Draw3(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>()
        {
            du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy + dd.hl, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx + dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx + dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx + dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy, mat, null, false),
        };

        return lines;
    }

    /// <summary>
    /// The middle bar, a full-height stroke on centx, and the upper-left stroke; the upright is
    /// central, not on the right edge.
    /// </summary>
    private List<DrawLineBase> Draw4(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>()
        {
            du.drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx + dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx, dd.centy + dd.hl, dd.centx, dd.centy - dd.hl, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx - dd.hl, dd.centy, mat, null, false),
        };

        return lines;
    }

    /// <summary>
    /// Three bars with the upper-left and lower-right strokes.
    /// </summary>
    private List<DrawLineBase> Draw5(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>()
        {
            du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy + dd.hl, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx + dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx - dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx + dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy, mat, null, false),
        };

        return lines;
    }

    /// <summary>
    /// The strokes of 5 plus the lower-left stroke.
    /// </summary>
    private List<DrawLineBase> Draw6(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>()
        {
            du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy + dd.hl, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx + dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx - dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx + dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy - dd.hl, dd.centx - dd.hl, dd.centy, mat, null, false),
        };

        return lines;
    }

    /// <summary>
    /// The top bar and a full-height right stroke.
    /// </summary>
    private List<DrawLineBase> Draw7(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>()
        {
            du.drawlineDirect(dd.centx + dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy + dd.hl, mat, null, false),
        };

        return lines;
    }

    /// <summary>
    /// All three bars and all four side strokes.
    /// </summary>
    private List<DrawLineBase> Draw8(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>()
        {
            du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy + dd.hl, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx + dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx - dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx + dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy - dd.hl, dd.centx - dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx + dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy, mat, null, false),
        };

        return lines;
    }

    /// <summary>
    /// Three bars with both right strokes and the upper-left stroke.
    /// </summary>
    private List<DrawLineBase> Draw9(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>()
        {
            du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy + dd.hl, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx + dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx + dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx + dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx - dd.hl, dd.centy, mat, null, false),
        };

        return lines;
    }

    /// <summary>
    /// Top and bottom bars with all four side strokes and no middle bar.
    /// </summary>
    private List<DrawLineBase> Draw0(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> lines = new List<DrawLineBase>()
        {
            du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy + dd.hl, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx - dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx + dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx - dd.hl, dd.centy - dd.hl, dd.centx - dd.hl, dd.centy, mat, null, false),
            du.drawlineDirect(dd.centx + dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy, mat, null, false),
        };

        return lines;
    }

};
