// what the designer places, and what a level file holds
public enum DrawObjects
{
    None,
    Ball,
    Target,
    SmallTarget,
    Bomb,
    GravityDec,
    GravityInc,
    GravityZero,
    LeftWind,
    RightWind,
    LeftLine,
    RightLine,
    WhiteLine,
    GreenLine,
    YellowLine,
    OrangeLine,
    RedLine
};

// the health of a breakable line, by its colour
public enum DrawLineStatus
{
    Red = 1,
    Orange = 2,
    Yellow = 3,
    Green = 4
};
