/*
 * Builds relative resource paths for the pieces of a layered 2D character and remaps some clothing
 * folders. GetBodyPath, GetCharPath and GetClothPath each turn stage, sex, complexion or character
 * type into a folder fragment. GetPartSpritePath then picks the fragment a given part uses and
 * appends the part's file name or the supplied clothing piece name. replacePath is a separate
 * step: it swaps the folder of an already built path through a fixed table and leaves the file
 * name untouched. All members are static, and the only shared state is that table, which the code
 * here only reads.
 */
using System.Collections.Generic;
using UnityEngine;


public class CharacterPartCustomizer
{
    /// <summary>
    /// Splits at the last slash and looks up everything before it in path_replaces; on a hit, the
    /// mapped folder is joined to the original slash and file name. Example:
    /// Clothes/Legs/Man/Adult/Strong/shorts becomes Clothes/Legs/Man/Adult/Slim/shorts, while
    /// Clothes/Legs/Man/Adult/Fat/shorts is returned as is. A path with no slash makes LastIndexOf
    /// return -1, and Substring(0, -1) then throws ArgumentOutOfRangeException.
    /// </summary>
    public static string replacePath(string path)
    {
        int idx_last_slash = path.LastIndexOf("/");
        string path_no_last = path.Substring(0, idx_last_slash);

        if (path_replaces.ContainsKey(path_no_last))
        {
            return path_replaces[path_no_last] + path.Substring(idx_last_slash);
        }
        else
        {
            return path;
        }
    }

    /// <summary>
    /// Keys must equal the folder part exactly, with no trailing slash and the same case, because
    /// the lookup is a plain dictionary match. Only male adult Strong hips and legs are redirected,
    /// each to its Slim counterpart.
    /// </summary>
    private static Dictionary<string, string> path_replaces = new Dictionary<string, string>
    {
        {"Clothes/Hips/Man/Adult/Strong", "Clothes/Hips/Man/Adult/Slim"},
        {"Clothes/Legs/Man/Adult/Strong", "Clothes/Legs/Man/Adult/Slim"}
    };


    /// <summary>
    /// Maps stage and sex to a Body folder, then adds a complexion folder for every stage except
    /// Baby and Kid. Young and Adult share the Adult folder, and Baby and Kid ignore both sex and
    /// complexion. Any sex other than Male takes the Woman branch. Example: Old, Female, Fat gives
    /// Body/Woman/Old/Fat.
    /// </summary>
    public static string GetBodyPath(TubiEnums.CharStage stage, TubiEnums.CharSex sex,
        TubiEnums.CharComplexion complexion)
    {
        string body_path = string.Empty;

        switch (stage)
        {
            case TubiEnums.CharStage.Baby:
                {
                    body_path = "Body/Baby";
                    break;
                }
            case TubiEnums.CharStage.Kid:
                {
                    body_path = "Body/Kid";
                    break;
                }
            case TubiEnums.CharStage.Young:
                {
                    if (sex == TubiEnums.CharSex.Male)
                    {
                        body_path = "Body/Man/Adult";
                    }
                    else
                    {
                        body_path = "Body/Woman/Adult";
                    }

                    break;
                }
            case TubiEnums.CharStage.Adult:
                {
                    if (sex == TubiEnums.CharSex.Male)
                    {
                        body_path = "Body/Man/Adult";
                    }
                    else
                    {
                        body_path = "Body/Woman/Adult";
                    }

                    break;
                }
            case TubiEnums.CharStage.Old:
                {
                    if (sex == TubiEnums.CharSex.Male)
                    {
                        body_path = "Body/Man/Old";
                    }
                    else
                    {
                        body_path = "Body/Woman/Old";
                    }

                    break;
                }
            case TubiEnums.CharStage.Zombie:
                {
                    if (sex == TubiEnums.CharSex.Male)
                    {
                        body_path = "Body/Man/Zombie";
                    }
                    else
                    {
                        body_path = "Body/Woman/Zombie";
                    }

                    break;
                }
            // Unlisted stages such as Egg leave the path empty, yet the complexion step below
            // still runs for them, so Egg with Slim yields just /Slim.
            default:
                {
                    break;
                }
        }

        if (stage != TubiEnums.CharStage.Baby && stage != TubiEnums.CharStage.Kid)
        {
            switch (complexion)
            {
                case TubiEnums.CharComplexion.Fat:
                    {
                        body_path += "/Fat";
                        break;
                    }
                case TubiEnums.CharComplexion.Slim:
                    {
                        body_path += "/Slim";
                        break;
                    }
                case TubiEnums.CharComplexion.Strong:
                    {
                        body_path += "/Strong";
                        break;
                    }
                // Icon and any other complexion add nothing here, unlike in GetClothPath.
                default:
                    {
                        break;
                    }
            }
        }

        return body_path;
    }

    /// <summary>
    /// Uses the enum member's name verbatim, so a member named X maps to Characters/Character_X,
    /// and renaming a member changes the folder it resolves to.
    /// </summary>
    public static string GetCharBasePath(TubiEnums.CharType character)
    {
        string char_path = string.Empty;
        return "Characters/Character_" + character.ToString();
    }

    /// <summary>
    /// Appends the stage name as a subfolder, e.g. Characters/Character_X/Kid; GetPartSpritePath
    /// reads face parts from this folder when it is passed as char_path.
    /// </summary>
    public static string GetCharPath(TubiEnums.CharType character, TubiEnums.CharStage stage)
    {
        string char_path = GetCharBasePath(character);

        char_path += "/" + stage.ToString();

        return char_path;
    }

    /// <summary>
    /// Portraits sit in their own subfolder of the same base, e.g.
    /// Characters/Character_X/Portraits/Adult, apart from the GetCharPath folders.
    /// </summary>
    public static string GetCharPortraitPath(TubiEnums.CharType character, TubiEnums.CharStage stage)
    {
        string char_path = GetCharBasePath(character);

        char_path += "/Portraits/" + stage.ToString();

        return char_path;
    }

    /// <summary>
    /// Produces a fragment that starts with a slash and has no Clothes prefix, because
    /// GetPartSpritePath inserts it between a category folder such as Clothes/Arms and the piece
    /// name. Unlike bodies, all four grown stages, Old and Zombie included, share the Man/Adult or
    /// Woman/Adult clothing set.
    /// </summary>
    public static string GetClothPath(TubiEnums.CharStage stage, TubiEnums.CharSex sex,
        TubiEnums.CharComplexion complexion)
    {
        string cloth_path = string.Empty;

        switch (stage)
        {
            case TubiEnums.CharStage.Baby:
                {
                    cloth_path += "/Baby";
                    break;
                }
            case TubiEnums.CharStage.Kid:
                {
                    cloth_path += "/Kid";
                    break;
                }
            case TubiEnums.CharStage.Young:
            case TubiEnums.CharStage.Adult:
            case TubiEnums.CharStage.Old:
            case TubiEnums.CharStage.Zombie:
                {
                    if (sex == TubiEnums.CharSex.Male)
                    {
                        cloth_path += "/Man/Adult";
                    }
                    else
                    {
                        cloth_path += "/Woman/Adult";
                    }

                    break;
                }
            // Unlisted stages such as Egg leave the fragment empty before the complexion step.
            default:
                {
                    break;
                }
        }

        // Example: Zombie, Male, Strong gives /Man/Adult/Strong, while Baby gives /Baby whatever
        // the complexion. Icon is accepted here as a complexion folder.
        if (stage != TubiEnums.CharStage.Baby && stage != TubiEnums.CharStage.Kid)
        {
            switch (complexion)
            {
                case TubiEnums.CharComplexion.Fat:
                    {
                        cloth_path += "/Fat";
                        break;
                    }
                case TubiEnums.CharComplexion.Slim:
                    {
                        cloth_path += "/Slim";
                        break;
                    }
                case TubiEnums.CharComplexion.Strong:
                    {
                        cloth_path += "/Strong";
                        break;
                    }
                case TubiEnums.CharComplexion.Icon:
                    {
                        cloth_path += "/Icon";
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        return cloth_path;
    }

    /// <summary>
    /// Chooses which prefix a part uses. Skin parts take body_path, and face parts and Custom take
    /// char_path. Arm, torso, hips and leg clothes wrap cloth_path in a category folder, while
    /// feet, ear, hat and glasses pieces ignore it. Left and right variants share one path.
    /// Arguments a part does not use may be empty, as MaskCustomizer passes them for Custom. An
    /// unlisted part returns an empty string.
    /// </summary>
    public static string GetPartSpritePath(TubiEnums.CharPartType part, string body_path, string char_path,
        string cloth_path, string cloth_piece_name)
    {
        string local_path = string.Empty;

        switch (part)
        {
            case TubiEnums.CharPartType.ArmBodyLeft:
            case TubiEnums.CharPartType.ArmBodyRight:
                {
                    local_path = body_path + "/armbody";
                    break;
                }
            case TubiEnums.CharPartType.TorsoBody:
                {
                    local_path = body_path + "/torsobody";
                    break;
                }
            case TubiEnums.CharPartType.HandBody:
                {
                    local_path = body_path + "/handbody";
                    break;
                }
            case TubiEnums.CharPartType.LegBodyLeft:
            case TubiEnums.CharPartType.LegBodyRight:
                {
                    local_path = body_path + "/legbody";
                    break;
                }
            case TubiEnums.CharPartType.HipsBody:
                {
                    local_path = body_path + "/hipsbody";
                    break;
                }
            case TubiEnums.CharPartType.FootBody:
                {
                    local_path = body_path + "/footbody";
                    break;
                }
            case TubiEnums.CharPartType.Head:
                {
                    local_path = char_path + "/head";
                    break;
                }
            case TubiEnums.CharPartType.Ear:
                {
                    local_path = char_path + "/ear";
                    break;
                }
            case TubiEnums.CharPartType.Nose:
                {
                    local_path = char_path + "/nose";
                    break;
                }
            case TubiEnums.CharPartType.Eyes:
                {
                    local_path = char_path + "/eyes";
                    break;
                }
            case TubiEnums.CharPartType.Mouth:
                {
                    local_path = char_path + "/mouth";
                    break;
                }
            // Example: HipsCloth with cloth_path /Man/Adult/Strong and piece jeans gives
            // Clothes/Hips/Man/Adult/Strong/jeans, which replacePath would redirect to the Slim
            // folder.
            case TubiEnums.CharPartType.ArmClothLeft:
            case TubiEnums.CharPartType.ArmClothRight:
                {
                    local_path = "Clothes/Arms" + cloth_path + "/" + cloth_piece_name;
                    break;
                }
            case TubiEnums.CharPartType.TorsoCloth:
                {
                    local_path = "Clothes/Torso" + cloth_path + "/" + cloth_piece_name;
                    break;
                }
            case TubiEnums.CharPartType.HipsCloth:
                {
                    local_path = "Clothes/Hips" + cloth_path + "/" + cloth_piece_name;
                    break;
                }
            case TubiEnums.CharPartType.LegsClothLeft:
            case TubiEnums.CharPartType.LegsClothRight:
                {
                    local_path = "Clothes/Legs" + cloth_path + "/" + cloth_piece_name;
                    break;
                }
            // Feet and accessories each use one flat folder per category, shared by every stage,
            // sex and complexion.
            case TubiEnums.CharPartType.FootCloth:
                {
                    local_path = "Clothes/Feet/" + cloth_piece_name;
                    break;
                }
            case TubiEnums.CharPartType.EarComplement:
                {
                    local_path = "Clothes/Ear/" + cloth_piece_name;
                    break;
                }
            case TubiEnums.CharPartType.HatComplement:
                {
                    local_path = "Clothes/Hats/" + cloth_piece_name;
                    break;
                }
            case TubiEnums.CharPartType.GlassesComplement:
                {
                    local_path = "Clothes/Glasses/" + cloth_piece_name;
                    break;
                }
            case TubiEnums.CharPartType.Custom:
                {
                    local_path = char_path + "/" + cloth_piece_name;
                    break;
                }
            default:
                {
                    break;
                }
        }

        return local_path;
    }
}
