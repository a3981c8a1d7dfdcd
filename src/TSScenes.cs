using System.Collections.Generic;
using System.Collections.ObjectModel;

using TypeSafe;

/// <summary>
/// A container class for descriptors of scenes in this application
/// </summary>
public sealed class TSScenes
{
    #pragma warning disable 162
    private  TSScenes()
    {
    }

    /// <summary>
    /// The version marker is private and is never read in this class.
    /// </summary>
    private const string _tsInternal = "1.2.2-Unity5";

    /// <summary>
    /// The order of this list matters. Each property below reads a fixed index, and the number in
    /// each Scene matches that index.
    /// </summary>
    private static IList<Scene> __all = new ReadOnlyCollection<Scene>(new Scene[]{
        new Scene("PreSplashScreen", 0),
        new Scene("SplashScreen", 1),
        new Scene("House1", 2),
        new Scene("Jumper", 3),
    });

    /// <summary>
    /// Describes the PreSplashScreen scene.
    /// </summary>
    public static Scene PreSplashScreen { get { return __all[0]; } }
    

    /// <summary>
    /// Describes the SplashScreen scene.
    /// </summary>
    public static Scene SplashScreen { get { return __all[1]; } }
    

    /// <summary>
    /// Describes the House1 scene.
    /// </summary>
    public static Scene House1 { get { return __all[2]; } }
    

    /// <summary>
    /// Describes the Jumper scene.
    /// </summary>
    public static Scene Jumper { get { return __all[3]; } }
    

    /// <summary>
    /// Returns a collection of all references in this container class.
    /// </summary>
    public static IList<Scene> All
    {
        // The list is read-only, so callers cannot add scenes or reorder them.
        get{return __all;}
    }
}
