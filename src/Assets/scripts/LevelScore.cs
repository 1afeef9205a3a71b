/// <summary>
/// A level's score; Host prints locked as "x" and the others as value less one, none 0 up to Three
/// 3.
/// </summary>
public enum LevelScore
{
    locked = 0,
    none,
    One,
    Two,
    Three
};
