using UnityEngine;

public class MaskCustomizer : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Loads a sprite named after this GameObject from the given character folder. If either the
    /// renderer or the sprite is missing, the current sprite stays.
    /// </summary>
    public void SetMask(string char_path) {
        SpriteRenderer mask_sprite_rend = GetComponent<SpriteRenderer>();
        string sprite_path = CharacterPartCustomizer.GetPartSpritePath(TubiEnums.CharPartType.Custom, string.Empty, char_path, string.Empty, gameObject.name);
        Sprite sprite = Resources.Load<Sprite>(sprite_path);

        if (mask_sprite_rend && sprite) {
            mask_sprite_rend.sprite = sprite;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
