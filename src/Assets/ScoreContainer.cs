/// <summary>
/// Bundles the used lines, bonus lines, scene id and LevelScore of one played scene.
/// </summary>
public class ScoreContainer
{
    public int usedLines;
    public int bonusLines;
    public int playSceneId;
    public LevelScore Score;

    public ScoreContainer(int p_playSceneId, int p_usedLines, int p_bonusLines, LevelScore p_Score)
    {
        usedLines = p_usedLines;
        bonusLines = p_bonusLines;
        Score = p_Score;
        playSceneId = p_playSceneId;
    }
}
