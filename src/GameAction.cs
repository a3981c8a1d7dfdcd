/*
 * Describes one game action: a type id, a description, a timestamp, a player status value and a
 * list of integer parameters keyed by ParameterId. The two helpers read and write that list by
 * linear search, so the list must be set before either is called.
 */
using DB;
using System.Collections.Generic;
using UnityEngine;

public class ActionParameter
{
    public ActionParameter(TubiEnums.ParameterId _id, string _description, int _value)
    {
        this.id = _id;
        this.description = _description;
        this.value = _value;
    }

    public TubiEnums.ParameterId id;
    public int value;
    public string description;
}

public class GameAction
{
    public GameAction(TubiEnums.ActionType _id, string _description, List<ActionParameter> _parameters, long _timestamp, GameMode_PlayerStatusManager.Status _ps)
    {
        this.id = _id;
        this.desc = _description;
        this.timestamp = _timestamp;
        this.param = _parameters;
        this.ps = _ps;
    }
    public TubiEnums.ActionType id;
    public string desc;
    public List<ActionParameter> param;
    public long timestamp;
    public GameMode_PlayerStatusManager.Status ps;



    /// <summary>
    /// Returns the value of the first parameter whose id matches, or -1 when no parameter has that
    /// id.
    /// </summary>
    public int getActionParameterValue(TubiEnums.ParameterId parameter_id)
    {
        for (int i = 0; i < this.param.Count; ++i)
        {
            if (this.param[i].id == parameter_id)
            {
                return this.param[i].value;
            }
        }

        return -1;
    }


    /// <summary>
    /// Overwrites every parameter with a matching id, not only the first; an id that is not in the
    /// list adds nothing and changes nothing.
    /// </summary>
    public void setActionParameterValue(TubiEnums.ParameterId parameter_id, int value)
    {

        for (int i = 0; i < this.param.Count; ++i)
        {
            if (this.param[i].id == parameter_id)
            {
                this.param[i].value = value;
            }
        }
    }

}
