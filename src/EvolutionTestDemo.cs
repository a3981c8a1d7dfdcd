using UnityEngine;

/// <summary>
/// Inspector testing tool: setting the evolution field in play mode fires the evolution trigger
/// once.
/// </summary>
public class EvolutionTestDemo : MonoBehaviour
{
    public CharacterCustomizer custom;
    public TubiEnums.CharStage start_stage;
    public bool evolution;
    // Start is called before the first frame update
    void Start()
    {
        custom.stage = start_stage;
        custom.Init();
    }

    // Update is called once per frame
    void Update()
    {
        if (evolution)
        {
            custom.animator.SetTrigger("Evolution");
            // Cleared so the trigger fires only once per tick of the field.
            evolution = false;
        }
    }
}
