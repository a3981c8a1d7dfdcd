using System.Collections.Generic;
using System.Collections.ObjectModel;

using TypeSafe;

/// <summary>
/// A container class for descriptors of sorting layers in this application
/// </summary>
public sealed class TSSortingLayers
{
    #pragma warning disable 162
    private  TSSortingLayers()
    {
    }

    private const string _tsInternal = "1.2.2-Unity5";

    /// <summary>
    /// The property indices below depend on this order. Inserting or removing a layer shifts every
    /// later index, so the getters must be updated with it.
    /// </summary>
    private static IList<SortingLayer> __all = new ReadOnlyCollection<SortingLayer>(new SortingLayer[]{
        new SortingLayer("Building", -1127157301),
        new SortingLayer("Decoration", 349861755),
        new SortingLayer("Default", 0),
        new SortingLayer("Front_decoration", -550164691),
        new SortingLayer("GUI_World", -2040917969),
        new SortingLayer("GUI_World_FX", 23338337),
        new SortingLayer("GUI_HUD", -1199263921),
        new SortingLayer("GUI_HUD_FX", 2090816473),
        new SortingLayer("GUI_Contextual_Menu", 138977711),
        new SortingLayer("GUI_Contextual_Menu_FX", -756133347),
        new SortingLayer("GUI_Popups", 803095999),
        new SortingLayer("GUI_Popups_FX", 1009796461),
        new SortingLayer("GUI_Screens", 1476940733),
        new SortingLayer("GUI_Screens_FX", 1441837411),
        new SortingLayer("GUI_Popups_Screen", -1416252929),
        new SortingLayer("GUI_Popups_Screen_FX", 1669019445),
        new SortingLayer("GUI_Alerts", -975724233),
        new SortingLayer("GUI_Alerts_FX", 2107630941),
        new SortingLayer("GUI_Tooltips", 196563003),
        new SortingLayer("GUI_Tooltips_FX", -1729244063),
        new SortingLayer("GUI_Loading", 1007360647),
    });

    /// <summary>
    /// Describes the Building sorting layer.
    /// </summary>
    public static SortingLayer Building { get { return __all[0]; } }
    

    /// <summary>
    /// Describes the Decoration sorting layer.
    /// </summary>
    public static SortingLayer Decoration { get { return __all[1]; } }
    

    /// <summary>
    /// Describes the Default sorting layer.
    /// </summary>
    public static SortingLayer Default { get { return __all[2]; } }
    

    /// <summary>
    /// Describes the Front_decoration sorting layer.
    /// </summary>
    public static SortingLayer Front_decoration { get { return __all[3]; } }
    

    /// <summary>
    /// Describes the GUI_World sorting layer.
    /// </summary>
    public static SortingLayer GUI_World { get { return __all[4]; } }
    

    /// <summary>
    /// Describes the GUI_World_FX sorting layer.
    /// </summary>
    public static SortingLayer GUI_World_FX { get { return __all[5]; } }
    

    /// <summary>
    /// Describes the GUI_HUD sorting layer.
    /// </summary>
    public static SortingLayer GUI_HUD { get { return __all[6]; } }
    

    /// <summary>
    /// Describes the GUI_HUD_FX sorting layer.
    /// </summary>
    public static SortingLayer GUI_HUD_FX { get { return __all[7]; } }
    

    /// <summary>
    /// Describes the GUI_Contextual_Menu sorting layer.
    /// </summary>
    public static SortingLayer GUI_Contextual_Menu { get { return __all[8]; } }
    

    /// <summary>
    /// Describes the GUI_Contextual_Menu_FX sorting layer.
    /// </summary>
    public static SortingLayer GUI_Contextual_Menu_FX { get { return __all[9]; } }
    

    /// <summary>
    /// Describes the GUI_Popups sorting layer.
    /// </summary>
    public static SortingLayer GUI_Popups { get { return __all[10]; } }
    

    /// <summary>
    /// Describes the GUI_Popups_FX sorting layer.
    /// </summary>
    public static SortingLayer GUI_Popups_FX { get { return __all[11]; } }
    

    /// <summary>
    /// Describes the GUI_Screens sorting layer.
    /// </summary>
    public static SortingLayer GUI_Screens { get { return __all[12]; } }
    

    /// <summary>
    /// Describes the GUI_Screens_FX sorting layer.
    /// </summary>
    public static SortingLayer GUI_Screens_FX { get { return __all[13]; } }
    

    /// <summary>
    /// Describes the GUI_Popups_Screen sorting layer.
    /// </summary>
    public static SortingLayer GUI_Popups_Screen { get { return __all[14]; } }
    

    /// <summary>
    /// Describes the GUI_Popups_Screen_FX sorting layer.
    /// </summary>
    public static SortingLayer GUI_Popups_Screen_FX { get { return __all[15]; } }
    

    /// <summary>
    /// Describes the GUI_Alerts sorting layer.
    /// </summary>
    public static SortingLayer GUI_Alerts { get { return __all[16]; } }
    

    /// <summary>
    /// Describes the GUI_Alerts_FX sorting layer.
    /// </summary>
    public static SortingLayer GUI_Alerts_FX { get { return __all[17]; } }
    

    /// <summary>
    /// Describes the GUI_Tooltips sorting layer.
    /// </summary>
    public static SortingLayer GUI_Tooltips { get { return __all[18]; } }
    

    /// <summary>
    /// Describes the GUI_Tooltips_FX sorting layer.
    /// </summary>
    public static SortingLayer GUI_Tooltips_FX { get { return __all[19]; } }
    

    /// <summary>
    /// Describes the GUI_Loading sorting layer.
    /// </summary>
    public static SortingLayer GUI_Loading { get { return __all[20]; } }
    

    /// <summary>
    /// Returns a collection of all references in this container class.
    /// </summary>
    public static IList<SortingLayer> All
    {
        // The collection is read-only and is shared by every caller.
        get{return __all;}
    }
}
