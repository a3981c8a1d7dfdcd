using System.Collections.Generic;
using System.Collections.ObjectModel;

/// <summary>
/// The tag constants can be used in switch statements and attributes because they are compile-time
/// strings.
/// </summary>
public sealed class TSTags
{
    #pragma warning disable 162
    private  TSTags()
    {
    }

    private const string _tsInternal = "1.2.2-Unity5";

    /// <summary>
    /// These static fields initialize in textual order, but the entries are const strings. They are
    /// inlined at compile time, so the list is filled even though the constants are declared below
    /// it.
    /// </summary>
    private static IList<string> __all = new ReadOnlyCollection<string>(new string[]{
        TSTags.Untagged,
        TSTags.Respawn,
        TSTags.Finish,
        TSTags.EditorOnly,
        TSTags.MainCamera,
        TSTags.Player,
        TSTags.GameController,
        TSTags.GP_Prop,
        TSTags.SpawnPoint_Player,
        TSTags.SleepSpawnPoint,
        TSTags.SoundFX,
    });


    /// <summary>
    /// The 'Untagged' tag.
    /// </summary>
    public  const string Untagged= "Untagged";

    /// <summary>
    /// The 'Respawn' tag.
    /// </summary>
    public  const string Respawn= "Respawn";

    /// <summary>
    /// The 'Finish' tag.
    /// </summary>
    public  const string Finish= "Finish";

    /// <summary>
    /// The 'EditorOnly' tag.
    /// </summary>
    public  const string EditorOnly= "EditorOnly";

    /// <summary>
    /// The 'MainCamera' tag.
    /// </summary>
    public  const string MainCamera= "MainCamera";

    /// <summary>
    /// The 'Player' tag.
    /// </summary>
    public  const string Player= "Player";

    /// <summary>
    /// The 'GameController' tag.
    /// </summary>
    public  const string GameController= "GameController";

    /// <summary>
    /// The 'GP_Prop' tag.
    /// </summary>
    public  const string GP_Prop= "GP_Prop";

    /// <summary>
    /// The 'SpawnPoint_Player' tag.
    /// </summary>
    public  const string SpawnPoint_Player= "SpawnPoint_Player";

    /// <summary>
    /// The 'SleepSpawnPoint' tag.
    /// </summary>
    public  const string SleepSpawnPoint= "SleepSpawnPoint";

    /// <summary>
    /// The 'SoundFX' tag.
    /// </summary>
    public  const string SoundFX= "SoundFX";
    
    /// <summary>
    /// Returns a collection of all references in this container class.
    /// </summary>
    public static IList<string> All
    {
        // Returns the read-only list of every tag string declared in this class.
        get{return __all;}
    }
}
