using System;

// where a figure is drawn: its centre and half length, as fractions of the screen
[Serializable]
public class DrawDescr
{
    public float centx;
    public float centy;
    public float hl;

    public DrawDescr Clone()
    {
        return (DrawDescr)MemberwiseClone();
    }
};
