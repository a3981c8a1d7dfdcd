/// <summary>
/// Groups the enums of a jumping game: game state, power-up kinds, platform kinds, enemy kinds, and
/// a Stages difficulty ladder numbered from 0 (Noob) to 4 (Insane).
/// </summary>
public class JumperEnums
{
    public enum GameState
    {
        Start,
        Playing,
        Pause,
        Dead
    }

    public enum PowerUp
    {
        none,
        spring,
        shoes,
        rocket,
        shield
    }

    public enum PlatformsTypes
    {
        Common,
        Fragile,
        SuperFragile,
        Horizontal,
        Vertical,
        None
    }

    public enum Enemytype
    {
        oneeye,
        robot,
        blackhole
    }

    public enum Stages
    {
        Noob = 0,
        Easy = 1,
        Normal = 2,
        Hard = 3,
        Insane = 4,
    }
}
