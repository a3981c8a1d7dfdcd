using DB;
using UnityEngine;

/// <summary>
/// Init leaves CanClickOnState false, so taps on this prop are never acted on.
/// </summary>
public class GamePropVideoReward : GamePropBase
{

    public GameObject cosmetics;
    public int time;
    TubiEnums.videoReward reward;
    bool active;

    public override void Init()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
