/*
 * Dresses and animates a layered 2D character from game data. The CustomizeChar overloads resolve
 * a character id or youtuber record into type, sex, stage, complexion, skin colour and a dress
 * dictionary, then pick an animator controller and layer states, and have each CharPartCustom load
 * a sprite set from resource paths. Once init is set, LateUpdate makes clothing parts copy the
 * sprite name and flip of the body part they follow, so clothes track the body animation frame by
 * frame. Alongside this, the class manages a 3x5 grid of bubble objects, face dirt layers,
 * particle effects and the dressed or undressed state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DB;
using TypeSafe;
using UnityEngine;

public class CharacterCustomizer : MonoBehaviour
{
	/// <summary>
	/// Scans customParts in order and returns the first entry whose part matches, or logs and
	/// returns null. CustomizeChar uses it to find the body part a clothing part should follow.
	/// </summary>
	private CharacterCustomizer.CharPartCustom findPart(TubiEnums.CharPartType parttype)
	{
		foreach (CharacterCustomizer.CharPartCustom charPartCustom in this.customParts)
		{
			if (charPartCustom.part == parttype)
			{
				return charPartCustom;
			}
		}
		Debug.Log("not found");
		return null;
	}

	private void Start()
	{
	}

	public Collider2D getCollider()
	{
		return base.GetComponent<Collider2D>();
	}

	/// <summary>
	/// Re-applies the equipped clothes of the currently loaded character through the id overload.
	/// </summary>
	public void DressEquiped()
	{
		this.CustomizeChar(DAO.characters.currentChar.id);
	}

	/// <summary>
	/// The hands are tinted with skinColor, so they match whatever skin the last CustomizeChar call
	/// stored.
	/// </summary>
	public void ShowBanera()
	{
		if (this.babyBanera != null)
		{
			this.babyBanera.SetActive(true);
			if (this.babyBaneraHands != null)
			{
				foreach (SpriteRenderer spriteRenderer in this.babyBaneraHands)
				{
					spriteRenderer.color = this.skinColor;
				}
			}
		}
	}

	public void HideBanera()
	{
		if (this.babyBanera != null)
		{
			this.babyBanera.SetActive(false);
		}
	}

	/// <summary>
	/// Clamps to 0..10, where 0 hides chars_customs and level n shows grietas_sprites[n - 1]. For
	/// example, 15 clamps to 10 and loads index 9, the last sprite. The sprite is set on
	/// chars_customs itself, whose children CustomizeChar switches per character.
	/// </summary>
	public void SetGrietasLevel(int level)
	{
		level = Mathf.Clamp(level, 0, 10);
		if (level == 0)
		{
			this.chars_customs.gameObject.SetActive(false);
		}
		else
		{
			this.chars_customs.GetComponent<SpriteRenderer>().sprite = CharacterCustomizer.grietas_sprites[level - 1].Load();
			this.chars_customs.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// A positive id_dress overrides the family: its item is looked up and written into dressitems,
	/// replacing or adding the entry. Either way, the result is the id of the item now stored for
	/// the family, or id_dress unchanged when there is no dictionary, no entry or a null entry. For
	/// example, id 0 with an equipped torso of id 12 returns 12, while id 7 replaces the torso with
	/// item 7 and returns 7.
	/// </summary>
	private int ChangeDressPart(int id_dress, TubiEnums.DressFamily fam, Dictionary<TubiEnums.DressFamily, Cdress_items> dressitems)
	{
		if (dressitems != null)
		{
			if (id_dress > 0)
			{
				if (dressitems.ContainsKey(fam))
				{
					dressitems[fam] = DAO.dress_items.getByid(id_dress);
				}
				else
				{
					dressitems.Add(fam, DAO.dress_items.getByid(id_dress));
				}
			}
			if (dressitems.ContainsKey(fam) && dressitems[fam] != null)
			{
				id_dress = dressitems[fam].id;
			}
		}
		return id_dress;
	}

	/// <summary>
	/// With no current character loaded, it loads the game and builds the look from the inspector
	/// fields, including the three dress ids. Otherwise it clears every override id so the current
	/// character's equipped clothes are applied unchanged.
	/// </summary>
	public void Init()
	{
		if (DAO.characters == null || DAO.characters.currentChar == null)
		{
			// The game data must be loaded before dress_items can answer the lookups below.
			DAO.loadGame(null);
			Dictionary<TubiEnums.DressFamily, Cdress_items> dressitems = new Dictionary<TubiEnums.DressFamily, Cdress_items>();
			dressitems.Add(TubiEnums.DressFamily.Torso, DAO.dress_items.getByid(this.id_dress_torso));
			dressitems.Add(TubiEnums.DressFamily.Pants, DAO.dress_items.getByid(this.id_dress_pants));
			dressitems.Add(TubiEnums.DressFamily.Shoes, DAO.dress_items.getByid(this.id_dress_shoes));
			this.CustomizeChar(this.character, this.sex, this.stage, this.complexion, dressitems, this.skinColor);
		}
		else
		{
			this.id_dress_ear = 0;
			this.id_dress_glasses = 0;
			this.id_dress_hat = 0;
			this.id_dress_pants = 0;
			this.id_dress_shoes = 0;
			this.id_dress_torso = 0;
			this.CustomizeChar(DAO.characters.currentChar.id);
		}
	}

	/// <summary>
	/// Null or fewer than six characters gives white. The length check counts a leading '#', which
	/// is stripped afterwards. For example, "#FF8000" gives r=255, g=128, b=0 and alpha 255. Eight
	/// digits after stripping take alpha from the last pair.
	/// </summary>
	public static Color hexToColor(string hex)
	{
		if (string.IsNullOrEmpty(hex))
		{
			return Color.white;
		}
		if (hex.Length < 6)
		{
			return Color.white;
		}
		hex = hex.Replace("#", string.Empty);
		byte a = byte.MaxValue;
		byte r = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
		byte g = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
		byte b = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
		if (hex.Length == 8)
		{
			a = byte.Parse(hex.Substring(6, 2), NumberStyles.HexNumber);
		}
		return new Color32(r, g, b, a);
	}

	/// <summary>
	/// is_preview stops the youtuber overload from zeroing the id_dress fields, so any nonzero
	/// override ids replace equipped items for this one call. It is reset right after.
	/// </summary>
	public void CheckDress()
	{
		this.is_preview = true;
		this.CustomizeChar(DAO.characters.currentChar.id);
		this.is_preview = false;
	}

	/// <summary>
	/// Returns without changing anything when either the character or its youtuber_list entry is
	/// missing. Clothes come from what the character has equipped.
	/// </summary>
	public void CustomizeChar(int id_char)
	{
		Ccharacters byid = DAO.characters.getByid(id_char);
		if (byid == null)
		{
			return;
		}
		Cyoutuber_list byid2 = DAO.youtuber_list.getByid(byid.youtubers_list_id);
		if (byid2 == null)
		{
			return;
		}
		Dictionary<TubiEnums.DressFamily, Cdress_items> value = DAO.character_dress.fillDictionaryDressEquiped(id_char);
		this.CustomizeChar(byid2, (TubiEnums.CharStage)byid.stage, (TubiEnums.CharComplexion)byid.complexion, value);
	}

	/// <summary>
	/// Builds the dress dictionary from an explicit list of dress ids for the given youtuber entry,
	/// and applies it with the given stage and complexion without reading a stored character.
	/// </summary>
	public void CustomizeChar(int id_char, int youtubers_list_id, int sex, int stage, int complexion, List<int> dress, Color _skinColor)
	{
		Dictionary<TubiEnums.DressFamily, Cdress_items> value = DAO.character_dress.fillDictionaryDressEquiped(dress, youtubers_list_id);
		Cyoutuber_list byid = DAO.youtuber_list.getByid(youtubers_list_id);
		this.CustomizeChar(byid, (TubiEnums.CharStage)stage, (TubiEnums.CharComplexion)complexion, value);
	}

	public void unDressTubi(Cdress_items item)
	{
	}

	/// <summary>
	/// Clears the override ids unless a preview is running. youtuber.id is cast straight to
	/// CharType and youtuber.sex to CharSex, and the skin colour is parsed from its hex string.
	/// </summary>
	public void CustomizeChar(Cyoutuber_list youtuber, TubiEnums.CharStage _stage, TubiEnums.CharComplexion _complexion, Dictionary<TubiEnums.DressFamily, Cdress_items> dressitems)
	{
		if (!this.is_preview)
		{
			this.id_dress_ear = 0;
			this.id_dress_glasses = 0;
			this.id_dress_hat = 0;
			this.id_dress_pants = 0;
			this.id_dress_shoes = 0;
			this.id_dress_torso = 0;
		}
		this.CustomizeChar((TubiEnums.CharType)youtuber.id, (TubiEnums.CharSex)youtuber.sex, _stage, _complexion, dressitems, CharacterCustomizer.hexToColor(youtuber.skincolor));
	}

	private void CustomizeChar(TubiEnums.CharType _character, TubiEnums.CharSex _sex, TubiEnums.CharStage _stage, TubiEnums.CharComplexion _complexion, Dictionary<TubiEnums.DressFamily, Cdress_items> dressitems, Color _skinColor)
	{
		// These stored values are later read by SetAnimationLayers, Dress, Undress and ShowBanera.
		this.character = _character;
		this.sex = _sex;
		this.stage = _stage;
		this.complexion = _complexion;
		this.skinColor = _skinColor;
		int youtuber_id = (int)_character;
		if (dressitems == null)
		{
			dressitems = new Dictionary<TubiEnums.DressFamily, Cdress_items>();
		}
		// Torso, Pants and Shoes are filled from the character's default dress list when missing.
		// Each takes the first default whose dress_family string equals the enum name, and a
		// family with no default stays absent.
		if (dressitems != null && (!dressitems.ContainsKey(TubiEnums.DressFamily.Torso) || !dressitems.ContainsKey(TubiEnums.DressFamily.Pants) || !dressitems.ContainsKey(TubiEnums.DressFamily.Shoes)))
		{
			List<Cdress_items> list = DAO.dress_items.fillDefaultDress(youtuber_id);
			Debug.Log("DRESSES " + list.Count);
			if (!dressitems.ContainsKey(TubiEnums.DressFamily.Torso))
			{
				Debug.Log("DRESSES falta torso");
				foreach (Cdress_items cdress_items in list)
				{
					if (cdress_items.dress_family == TubiEnums.DressFamily.Torso.ToString())
					{
						Debug.Log("DRESSES torso encontrado = " + cdress_items.id);
						dressitems.Add(TubiEnums.DressFamily.Torso, cdress_items);
						break;
					}
				}
			}
			if (!dressitems.ContainsKey(TubiEnums.DressFamily.Pants))
			{
				foreach (Cdress_items cdress_items2 in list)
				{
					if (cdress_items2.dress_family == TubiEnums.DressFamily.Pants.ToString())
					{
						dressitems.Add(TubiEnums.DressFamily.Pants, cdress_items2);
						break;
					}
				}
			}
			if (!dressitems.ContainsKey(TubiEnums.DressFamily.Shoes))
			{
				foreach (Cdress_items cdress_items3 in list)
				{
					if (cdress_items3.dress_family == TubiEnums.DressFamily.Shoes.ToString())
					{
						dressitems.Add(TubiEnums.DressFamily.Shoes, cdress_items3);
						break;
					}
				}
			}
		}
		// Egg and Baby keep the current controller. Kid uses the kid controller, and otherwise sex
		// and complexion choose one. SetAnimationLayers runs after the assignment so its Play
		// calls target states of the new controller.
		if (this.animator != null)
		{
			if (_stage != TubiEnums.CharStage.Baby && _stage != TubiEnums.CharStage.Egg)
			{
				if (_stage == TubiEnums.CharStage.Kid)
				{
					this.animator.runtimeAnimatorController = this.kidAnimController;
				}
				else if (_sex == TubiEnums.CharSex.Male)
				{
					if (_complexion == TubiEnums.CharComplexion.Strong)
					{
						this.animator.runtimeAnimatorController = this.strongManAnimController;
					}
					else
					{
						this.animator.runtimeAnimatorController = this.manAnimController;
					}
				}
				else if (_sex == TubiEnums.CharSex.Female)
				{
					if (_complexion == TubiEnums.CharComplexion.Strong)
					{
						this.animator.runtimeAnimatorController = this.manAnimController;
					}
					else
					{
						this.animator.runtimeAnimatorController = this.womanAnimController;
					}
				}
			}
			this.SetAnimationLayers();
		}
		// An Egg loads no part sprites at all, only the later overlay and dirt steps.
		if (_stage != TubiEnums.CharStage.Egg)
		{
			// Only pants, torso and shoes store the resolved id back. The hat, glasses and ear
			// calls just apply any override to dressitems.
			this.id_dress_pants = this.ChangeDressPart(this.id_dress_pants, TubiEnums.DressFamily.Pants, dressitems);
			this.id_dress_torso = this.ChangeDressPart(this.id_dress_torso, TubiEnums.DressFamily.Torso, dressitems);
			this.id_dress_shoes = this.ChangeDressPart(this.id_dress_shoes, TubiEnums.DressFamily.Shoes, dressitems);
			this.ChangeDressPart(this.id_dress_hat, TubiEnums.DressFamily.Hat, dressitems);
			this.ChangeDressPart(this.id_dress_glasses, TubiEnums.DressFamily.Glasses, dressitems);
			this.ChangeDressPart(this.id_dress_ear, TubiEnums.DressFamily.EarAccessory, dressitems);
			// The paths are computed once and shared by every part. char_common_path always uses
			// the Adult stage, which non-baby eyes and mouth use in InitPart.
			this.body_path = CharacterPartCustomizer.GetBodyPath(_stage, _sex, _complexion);
			this.char_path = CharacterPartCustomizer.GetCharPath(_character, _stage);
			this.char_common_path = CharacterPartCustomizer.GetCharPath(_character, TubiEnums.CharStage.Adult);
			this.cloth_path = CharacterPartCustomizer.GetClothPath(_stage, _sex, _complexion);
			foreach (CharacterCustomizer.CharPartCustom charPartCustom in this.customParts)
			{
				int id = 0;
				string piece_name = string.Empty;
				// Only clothing parts with a dress family get an item id and name. Body parts keep
				// an empty piece name.
				if (charPartCustom.isCloth() && this.partConverter.ContainsKey(charPartCustom.part))
				{
					TubiEnums.DressFamily key = this.partConverter[charPartCustom.part];
					if (dressitems != null && dressitems.ContainsKey(key) && dressitems[key] != null)
					{
						id = dressitems[key].id;
						piece_name = dressitems[key].name;
					}
				}
				// Baby clothing parts are not reloaded, and they follow their own renderer instead
				// of a body part.
				if (charPartCustom.isCloth() && _stage == TubiEnums.CharStage.Baby)
				{
					charPartCustom.setReferenceRenderer(charPartCustom.renderer);
				}
				else
				{
					charPartCustom.InitPart(_character, _sex, _stage, _complexion, this.body_path, this.cloth_path, this.char_path, this.char_common_path, piece_name, _skinColor);
					// InitPart resets the reference to the part's own renderer, so clothing listed
					// in referenceRenderers is re-pointed here at its body part for UpdatePart to
					// copy.
					if (this.referenceRenderers.ContainsKey(charPartCustom.part))
					{
						Debug.Log(charPartCustom.part.ToString());
						charPartCustom.setReferenceRenderer(this.findPart(this.referenceRenderers[charPartCustom.part]).renderer);
					}
				}
			}
		}
		// Every re-customization clears all face dirt.
		for (int i = 0; i < this.face_dirt.Length; i++)
		{
			this.face_dirt[i].SetActive(false);
		}
		// Only the child named after the character enum value stays active, and its
		// MaskCustomizers receive the stage-specific char_path.
		if (this.chars_customs != null)
		{
			for (int j = 0; j < this.chars_customs.childCount; j++)
			{
				if (this.chars_customs.GetChild(j).name == _character.ToString())
				{
					this.chars_customs.GetChild(j).gameObject.SetActive(true);
					foreach (MaskCustomizer maskCustomizer in this.chars_customs.GetChild(j).gameObject.GetComponentsInChildren<MaskCustomizer>())
					{
						maskCustomizer.SetMask(this.char_path);
					}
				}
				else
				{
					this.chars_customs.GetChild(j).gameObject.SetActive(false);
				}
			}
		}
		if (this.eyes_customs != null)
		{
			for (int k = 0; k < this.eyes_customs.childCount; k++)
			{
				if (this.eyes_customs.GetChild(k).name == _character.ToString())
				{
					this.eyes_customs.GetChild(k).gameObject.SetActive(true);
				}
				else
				{
					this.eyes_customs.GetChild(k).gameObject.SetActive(false);
				}
			}
		}
		// This only ever enables censored_top, for a female who is not a Kid. Dress and Undress
		// toggle it afterwards.
		if (this.censored_top != null && _sex == TubiEnums.CharSex.Female && _stage != TubiEnums.CharStage.Kid)
		{
			this.censored_top.SetActive(true);
		}
		// From here on, LateUpdate drives UpdatePart on every part.
		this.init = true;
	}

	/// <summary>
	/// Layer 2 plays "&lt;character&gt;_&lt;stage&gt;". Layer 1 plays the stage alone for Egg and
	/// Baby, "&lt;stage&gt;_&lt;sex&gt;" for Kid, for example "Kid_Male", and
	/// "&lt;stage&gt;_&lt;complexion&gt;_&lt;sex&gt;" otherwise. State names are built from enum
	/// names, so they must match the controller's states exactly.
	/// </summary>
	public void SetAnimationLayers()
	{
		Debug.Log(string.Concat(new object[]
		{
			"SetAnimationLayers init ",
			this.character,
			" ",
			this.stage,
			" ",
			this.complexion,
			" ",
			this.sex
		}));
		Debug.Log("SetAnimationLayers2 " + this.character.ToString() + "_" + this.stage.ToString());
		this.animator.Play(this.character.ToString() + "_" + this.stage.ToString(), 2);
		if (this.stage == TubiEnums.CharStage.Egg || this.stage == TubiEnums.CharStage.Baby)
		{
			Debug.Log("SetAnimationLayers1 " + this.stage);
			this.animator.Play(this.stage.ToString(), 1);
		}
		else if (this.stage == TubiEnums.CharStage.Kid)
		{
			Debug.Log("SetAnimationLayers1 " + this.stage.ToString() + "_" + this.sex.ToString());
			this.animator.Play(this.stage.ToString() + "_" + this.sex.ToString(), 1);
		}
		else
		{
			Debug.Log("SetAnimationLayers1 " + this.stage.ToString() + "_" + this.complexion.ToString() + "_" + this.sex.ToString());
			this.animator.Play(this.stage.ToString() + "_" + this.complexion.ToString() + "_" + this.sex.ToString(), 1);
		}
	}

	/// <summary>
	/// Runs after the animator has updated in the frame, so clothing copies the body sprite
	/// actually shown this frame.
	/// </summary>
	private void LateUpdate()
	{
		if (this.init)
		{
			foreach (CharacterCustomizer.CharPartCustom charPartCustom in this.customParts)
			{
				charPartCustom.UpdatePart();
			}
		}
	}

	/// <summary>
	/// The two inspector flags act as one-shot buttons that reset themselves. apply rebuilds the
	/// look and syncs parts at once, and toShower strips clothes and fires the "Soap" trigger.
	/// </summary>
	private void OnValidate()
	{
		if (this.apply)
		{
			this.apply = false;
			this.Init();
			this.LateUpdate();
		}
		if (this.toShower)
		{
			this.toShower = false;
			this.Undress();
			this.animator.SetTrigger("Soap");
		}
	}

	/// <summary>
	/// Returns the first part of that type, or null when none is configured.
	/// </summary>
	public CharacterCustomizer.CharPartCustom getCustomPart(TubiEnums.CharPartType part)
	{
		return this.customParts.Find((CharacterCustomizer.CharPartCustom p) => p.part == part);
	}

	/// <summary>
	/// coordx indexes the 3 columns and coordy the 5 rows of bubbles_list, and row 0 is ignored.
	/// Each cell holds at most 2 bubbles. New bubbles get z = 10 and are parented, keeping world
	/// position, to Head for row 4 and to TorsoBody otherwise, so they move with that part.
	/// </summary>
	public void SpawnBubbles(Vector3 point, int coordx, int coordy)
	{
		if (coordy == 0)
		{
			return;
		}
		if (this.bubbles_list[coordx, coordy] == null)
		{
			this.bubbles_list[coordx, coordy] = new List<GameObject>();
		}
		if (this.bubbles_list[coordx, coordy].Count >= 2)
		{
			return;
		}
		if (this.bubbles_list[coordx, coordy].Count < 2)
		{
			point.z = 10f;
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.bubbles, point, Quaternion.identity);
			this.bubbles_list[coordx, coordy].Add(gameObject);
			CharacterCustomizer.CharPartCustom charPartCustom;
			if (coordy == 0)
			{
				charPartCustom = this.getCustomPart(TubiEnums.CharPartType.HipsBody);
			}
			else if (coordy == 4)
			{
				charPartCustom = this.getCustomPart(TubiEnums.CharPartType.Head);
			}
			else
			{
				charPartCustom = this.getCustomPart(TubiEnums.CharPartType.TorsoBody);
			}
			if (charPartCustom != null)
			{
				gameObject.transform.SetParent(charPartCustom.renderer.transform, true);
			}
		}
	}

	/// <summary>
	/// Walks column coordx from row 4 down and removes only the first bubble of the highest
	/// non-empty cell, via its BubblesKiller. It returns the bubbles left in the whole grid. For
	/// example, with 2 bubbles in row 4 and 1 in row 2 of that column, one row-4 bubble goes and 2
	/// remain from that column.
	/// </summary>
	public int CleanBubbles(int coordx)
	{
		bool flag = false;
		for (int i = 4; i >= 0; i--)
		{
			if (this.bubbles_list[coordx, i] != null && this.bubbles_list[coordx, i].Count > 0 && !flag)
			{
				this.bubbles_list[coordx, i][0].GetComponent<BubblesKiller>().KillBubbles();
				this.bubbles_list[coordx, i].RemoveAt(0);
				flag = true;
			}
		}
		int num = 0;
		for (int j = 0; j < 5; j++)
		{
			for (int k = 0; k < 3; k++)
			{
				if (this.bubbles_list[k, j] != null)
				{
					num += this.bubbles_list[k, j].Count;
				}
			}
		}
		return num;
	}

	/// <summary>
	/// Destroys every bubble immediately rather than through BubblesKiller, and keeps the emptied
	/// lists for reuse.
	/// </summary>
	public void CleanAllBubbles()
	{
		for (int i = 0; i < 5; i++)
		{
			for (int j = 0; j < 3; j++)
			{
				if (this.bubbles_list[j, i] != null)
				{
					for (int k = 0; k < this.bubbles_list[j, i].Count; k++)
					{
						UnityEngine.Object.Destroy(this.bubbles_list[j, i][k]);
					}
					this.bubbles_list[j, i].Clear();
				}
			}
		}
	}

	/// <summary>
	/// True only when no cell of the grid holds a bubble.
	/// </summary>
	public bool IsClean()
	{
		int num = 0;
		for (int i = 0; i < 5; i++)
		{
			for (int j = 0; j < 3; j++)
			{
				if (this.bubbles_list[j, i] != null)
				{
					num += this.bubbles_list[j, i].Count;
				}
			}
		}
		return num <= 0;
	}

	/// <summary>
	/// Sets the layer states again each time the component becomes enabled.
	/// </summary>
	private void OnEnable()
	{
		this.SetAnimationLayers();
	}

	/// <summary>
	/// The emission rate is 3 - intensity / 10 per second, so intensity 0 gives 3, 20 gives 1 and
	/// 30 gives 0. Nothing plays while the player is in the wardrobe state.
	/// </summary>
	public void ShowBadSmell(float intensity)
	{
		if (this.bad_smell != null && !GameMode_Base.Get().Player.IsInState(StateWardrope.Name))
		{
			ParticleSystem.EmissionModule emission = this.bad_smell.emission;
			emission.rateOverTime = 3f - intensity / 10f;
			if (!this.bad_smell.isPlaying)
			{
				this.bad_smell.Play();
			}
		}
	}

	public void HideBadSmell()
	{
		if (this.bad_smell != null && this.bad_smell.isPlaying)
		{
			this.bad_smell.Stop();
		}
	}

	public void ShowHearts()
	{
		if (this.heartsPS != null && !this.heartsPS.isPlaying)
		{
			this.heartsPS.Play();
		}
	}

	public void HideHearts()
	{
		if (this.heartsPS != null && this.heartsPS.isPlaying)
		{
			this.heartsPS.Stop();
		}
	}

	/// <summary>
	/// layer is 1-based: 3 activates face_dirt[2]. Out-of-range values do nothing.
	/// </summary>
	public void AddFaceDirtLayer(int layer)
	{
		if (layer <= 0 || this.face_dirt.Length <= 0 || layer > this.face_dirt.Length)
		{
			return;
		}
		if (!this.face_dirt[layer - 1].activeSelf)
		{
			this.face_dirt[layer - 1].SetActive(true);
		}
	}

	/// <summary>
	/// Removes one layer at a time, always the highest active one.
	/// </summary>
	public void RemoveFaceDirtLayer()
	{
		for (int i = this.face_dirt.Length - 1; i >= 0; i--)
		{
			if (this.face_dirt[i].activeSelf)
			{
				this.face_dirt[i].SetActive(false);
				break;
			}
		}
	}

	public void HideAllFaceDirt()
	{
		for (int i = 0; i < this.face_dirt.Length; i++)
		{
			if (this.face_dirt[i].activeSelf)
			{
				this.face_dirt[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Only re-enables clothing renderers. Their sprites are left as loaded, so dressing needs no
	/// reload.
	/// </summary>
	public void Dress()
	{
		foreach (CharacterCustomizer.CharPartCustom charPartCustom in this.customParts)
		{
			if (charPartCustom.isCloth())
			{
				charPartCustom.renderer.enabled = true;
			}
		}
		if (this.censored != null)
		{
			this.censored.enabled = false;
			this.censored.gameObject.SetActive(false);
		}
		if (this.censored_top != null && this.sex == TubiEnums.CharSex.Female && this.stage != TubiEnums.CharStage.Kid)
		{
			this.censored_top.SetActive(false);
		}
	}

	/// <summary>
	/// Hides clothing renderers and shows the censor objects. censored_top applies only to a female
	/// who is not a Kid.
	/// </summary>
	public void Undress()
	{
		foreach (CharacterCustomizer.CharPartCustom charPartCustom in this.customParts)
		{
			if (charPartCustom.isCloth())
			{
				charPartCustom.renderer.enabled = false;
			}
		}
		if (this.censored != null)
		{
			this.censored.enabled = true;
			this.censored.gameObject.SetActive(true);
		}
		if (this.censored_top != null && this.sex == TubiEnums.CharSex.Female && this.stage != TubiEnums.CharStage.Kid)
		{
			this.censored_top.SetActive(true);
		}
	}

	/// <summary>
	/// SetAnimationLayers is invoked by name after 0.1 seconds, so the string must keep matching
	/// the method name.
	/// </summary>
	public void BreakEgg()
	{
		this.colorController.Play("BabyEggBreakColors");
		base.Invoke("SetAnimationLayers", 0.1f);
	}

	public TubiEnums.CharType character;

	public TubiEnums.CharSex sex;

	public TubiEnums.CharStage stage;

	public TubiEnums.CharComplexion complexion;

	public Color skinColor;

	/// <summary>
	/// Inspector button: setting it runs Init through OnValidate.
	/// </summary>
	public bool apply;

	/// <summary>
	/// Inspector button: setting it undresses the character and triggers "Soap" through OnValidate.
	/// </summary>
	public bool toShower;

	/// <summary>
	/// False until the full CustomizeChar overload has run once, and LateUpdate does nothing before
	/// then.
	/// </summary>
	private bool init;

	public Animator animator;

	public GameObject bubbles;

	/// <summary>
	/// Same limit of 2 that SpawnBubbles checks against.
	/// </summary>
	private const int max_bubbles_per_cell = 2;

	public GameObject[] face_dirt;

	public ParticleSystem bad_smell;

	public ParticleSystem heartsPS;

	public ParticleSystem sleep_zzz;

	public GameObject sleep_eye;

	public List<CharacterCustomizer.CharPartCustom> customParts;

	public GameObject babyBanera;

	public SpriteRenderer[] babyBaneraHands;

	public SpriteRenderer censored;

	public GameObject censored_top;

	public RuntimeAnimatorController kidAnimController;

	public RuntimeAnimatorController womanAnimController;

	public RuntimeAnimatorController manAnimController;

	public RuntimeAnimatorController strongManAnimController;

	/// <summary>
	/// A nonzero dress id overrides the equipped item of its family in ChangeDressPart, and zero
	/// means use the equipped item.
	/// </summary>
	public int id_dress_pants;

	public int id_dress_torso;

	public int id_dress_shoes;

	public int id_dress_hat;

	public int id_dress_glasses;

	public int id_dress_ear;

	public Transform chars_customs;

	public Transform eyes_customs;

	public Animator colorController;

	/// <summary>
	/// Indexed [column 0..2, row 0..4]. Cells are created on first use by SpawnBubbles, and the
	/// other methods skip null cells.
	/// </summary>
	private List<GameObject>[,] bubbles_list = new List<GameObject>[3, 5];

	/// <summary>
	/// Tells each clothing part which dressitems entry supplies its piece name. The keys are
	/// exactly the ten parts isCloth accepts.
	/// </summary>
	private Dictionary<TubiEnums.CharPartType, TubiEnums.DressFamily> partConverter = new Dictionary<TubiEnums.CharPartType, TubiEnums.DressFamily>
	{
		{
			TubiEnums.CharPartType.ArmClothLeft,
			TubiEnums.DressFamily.Torso
		},
		{
			TubiEnums.CharPartType.ArmClothRight,
			TubiEnums.DressFamily.Torso
		},
		{
			TubiEnums.CharPartType.TorsoCloth,
			TubiEnums.DressFamily.Torso
		},
		{
			TubiEnums.CharPartType.HipsCloth,
			TubiEnums.DressFamily.Pants
		},
		{
			TubiEnums.CharPartType.LegsClothLeft,
			TubiEnums.DressFamily.Pants
		},
		{
			TubiEnums.CharPartType.LegsClothRight,
			TubiEnums.DressFamily.Pants
		},
		{
			TubiEnums.CharPartType.FootCloth,
			TubiEnums.DressFamily.Shoes
		},
		{
			TubiEnums.CharPartType.EarComplement,
			TubiEnums.DressFamily.EarAccessory
		},
		{
			TubiEnums.CharPartType.HatComplement,
			TubiEnums.DressFamily.Hat
		},
		{
			TubiEnums.CharPartType.GlassesComplement,
			TubiEnums.DressFamily.Glasses
		}
	};

	/// <summary>
	/// Each clothing part maps to the body part whose current sprite name it mirrors. Hat, ear and
	/// glasses parts are absent, so they follow their own renderer.
	/// </summary>
	private Dictionary<TubiEnums.CharPartType, TubiEnums.CharPartType> referenceRenderers = new Dictionary<TubiEnums.CharPartType, TubiEnums.CharPartType>
	{
		{
			TubiEnums.CharPartType.ArmClothLeft,
			TubiEnums.CharPartType.ArmBodyLeft
		},
		{
			TubiEnums.CharPartType.ArmClothRight,
			TubiEnums.CharPartType.ArmBodyRight
		},
		{
			TubiEnums.CharPartType.TorsoCloth,
			TubiEnums.CharPartType.TorsoBody
		},
		{
			TubiEnums.CharPartType.HipsCloth,
			TubiEnums.CharPartType.HipsBody
		},
		{
			TubiEnums.CharPartType.LegsClothLeft,
			TubiEnums.CharPartType.LegBodyLeft
		},
		{
			TubiEnums.CharPartType.LegsClothRight,
			TubiEnums.CharPartType.LegBodyRight
		},
		{
			TubiEnums.CharPartType.FootCloth,
			TubiEnums.CharPartType.FootBody
		}
	};

	/// <summary>
	/// Ten entries, read by SetGrietasLevel at index level - 1.
	/// </summary>
	private static Resource<Sprite>[] grietas_sprites = new Resource<Sprite>[]
	{
		TSResources.Characters.Character_Egg.huevo_sprite0001,
		TSResources.Characters.Character_Egg.huevo_sprite0002,
		TSResources.Characters.Character_Egg.huevo_sprite0003,
		TSResources.Characters.Character_Egg.huevo_sprite0004,
		TSResources.Characters.Character_Egg.huevo_sprite0005,
		TSResources.Characters.Character_Egg.huevo_sprite0006,
		TSResources.Characters.Character_Egg.huevo_sprite0007,
		TSResources.Characters.Character_Egg.huevo_sprite0008,
		TSResources.Characters.Character_Egg.huevo_sprite0009,
		TSResources.Characters.Character_Egg.huevo_sprite0010
	};

	private string body_path;

	private string char_path;

	private string char_common_path;

	private string cloth_path;

	/// <summary>
	/// True only during CheckDress, where it keeps override dress ids from being cleared.
	/// </summary>
	private bool is_preview;

	/// <summary>
	/// One configurable sprite layer of the character. InitPart loads every sprite under its
	/// resource path into a name-keyed map, and UpdatePart swaps in the sprite with the same name
	/// as the reference renderer's current sprite.
	/// </summary>
	[Serializable]
	public class CharPartCustom
	{
		/// <summary>
		/// These ten clothing and complement parts are the keys of partConverter.
		/// </summary>
		public bool isCloth()
		{
			return this.part == TubiEnums.CharPartType.ArmClothLeft || this.part == TubiEnums.CharPartType.ArmClothRight || this.part == TubiEnums.CharPartType.TorsoCloth || this.part == TubiEnums.CharPartType.HipsCloth || this.part == TubiEnums.CharPartType.LegsClothLeft || this.part == TubiEnums.CharPartType.LegsClothRight || this.part == TubiEnums.CharPartType.FootCloth || this.part == TubiEnums.CharPartType.EarComplement || this.part == TubiEnums.CharPartType.HatComplement || this.part == TubiEnums.CharPartType.GlassesComplement;
		}

		public void setReferenceRenderer(SpriteRenderer _ref)
		{
			this.reference_renderer = _ref;
		}

		/// <summary>
		/// Resets the reference to the part's own renderer, then builds a resource path and loads
		/// all sprites there. A clothing part with no item uses the piece name "----". Sprite names
		/// under one path must be unique, since Dictionary.Add throws on a repeated key, and the
		/// first loaded sprite becomes the fallback.
		/// </summary>
		public void InitPart(TubiEnums.CharType _character, TubiEnums.CharSex _sex, TubiEnums.CharStage _stage, TubiEnums.CharComplexion _complexion, string _body_path, string _cloth_path, string _char_path, string _char_common_path, string _cloth_piece_name, Color skinColor)
		{
			this.character = _character;
			this.sex = _sex;
			this.stage = _stage;
			this.complexion = _complexion;
			this.reference_renderer = this.renderer;
			this.cloth_piece_name = string.Empty;
			if (this.isCloth())
			{
				if (!string.IsNullOrEmpty(_cloth_piece_name))
				{
					this.cloth_piece_name = _cloth_piece_name;
				}
				else
				{
					this.cloth_piece_name = "----";
				}
			}
			this.body_path = _body_path;
			this.cloth_path = _cloth_path;
			this.char_path = _char_path;
			this.char_common_path = _char_common_path;
			string text = string.Empty;
			// A non-baby hand always uses the adult hand path for its complexion, whatever the
			// sex.
			if (this.part == TubiEnums.CharPartType.HandBody)
			{
				if (this.stage != TubiEnums.CharStage.Baby)
				{
					if (this.complexion == TubiEnums.CharComplexion.Slim)
					{
						text = TSResources.Body.Man.Adult.Slim.handbody.Path;
					}
					else
					{
						text = TSResources.Body.Man.Adult.Strong.handbody.Path;
					}
				}
				else
				{
					text = CharacterPartCustomizer.GetPartSpritePath(this.part, this.body_path, this.char_path, this.cloth_path, this.cloth_piece_name);
				}
			}
			else if (this.part == TubiEnums.CharPartType.Eyes || this.part == TubiEnums.CharPartType.Mouth)
			{
				if (this.stage != TubiEnums.CharStage.Baby)
				{
					text = CharacterPartCustomizer.GetPartSpritePath(this.part, this.body_path, this.char_common_path, this.cloth_path, this.cloth_piece_name);
				}
				else
				{
					text = CharacterPartCustomizer.GetPartSpritePath(this.part, this.body_path, this.char_path, this.cloth_path, this.cloth_piece_name);
				}
			}
			else
			{
				text = CharacterPartCustomizer.GetPartSpritePath(this.part, this.body_path, this.char_path, this.cloth_path, this.cloth_piece_name);
			}
			// Clothing paths are further rewritten by replacePath before loading.
			if (this.isCloth())
			{
				text = CharacterPartCustomizer.replacePath(text);
			}
			Sprite[] array = Resources.LoadAll<Sprite>(text);
			this.sprites = new Dictionary<string, Sprite>();
			for (int i = 0; i < array.Length; i++)
			{
				this.sprites.Add(array[i].name, array[i]);
				if (i == 0)
				{
					this.default_sprite = array[i];
				}
			}
			// A complement shows its first sprite, or nothing when no sprite was found.
			if (this.part == TubiEnums.CharPartType.HatComplement || this.part == TubiEnums.CharPartType.EarComplement || this.part == TubiEnums.CharPartType.GlassesComplement)
			{
				if (array.Length > 0)
				{
					if (this.renderer)
					{
						this.renderer.sprite = this.default_sprite;
					}
				}
				else if (this.renderer)
				{
					this.renderer.sprite = null;
				}
			}
			// Arm sleeves with no sprites lose their fallback too, so UpdatePart leaves them
			// blank.
			if (this.part == TubiEnums.CharPartType.ArmClothLeft || this.part == TubiEnums.CharPartType.ArmClothRight)
			{
				if (array.Length == 0)
				{
					if (this.renderer)
					{
						this.renderer.sprite = null;
					}
					this.default_sprite = null;
				}
			}
			// Only body parts take the skin tint, and clothing keeps its own colours.
			if ((this.part == TubiEnums.CharPartType.ArmBodyLeft || this.part == TubiEnums.CharPartType.ArmBodyRight || this.part == TubiEnums.CharPartType.TorsoBody || this.part == TubiEnums.CharPartType.HandBody || this.part == TubiEnums.CharPartType.LegBodyLeft || this.part == TubiEnums.CharPartType.LegBodyRight || this.part == TubiEnums.CharPartType.FootBody || this.part == TubiEnums.CharPartType.HipsBody) && this.renderer)
			{
				this.renderer.color = skinColor;
			}
		}

		/// <summary>
		/// Copies the reference renderer frame by sprite name. For example, a body sprite named
		/// "walk_3" selects this part's "walk_3", or the fallback when that name is missing. Flips
		/// are copied as well. It returns early while the reference has no sprite or InitPart has
		/// not loaded a set.
		/// </summary>
		public void UpdatePart()
		{
			if (this.reference_renderer.sprite == null)
			{
				return;
			}
			if (this.sprites == null)
			{
				return;
			}
			if (this.renderer)
			{
				if (this.sprites.ContainsKey(this.reference_renderer.sprite.name))
				{
					this.renderer.sprite = this.sprites[this.reference_renderer.sprite.name];
				}
				else
				{
					this.renderer.sprite = this.default_sprite;
				}
				this.renderer.flipX = this.reference_renderer.flipX;
				this.renderer.flipY = this.reference_renderer.flipY;
				// Foot cloth is rescaled and shifted for Kid, to 0.75 and y -0.17, and for slim
				// females, to 0.8 and y -0.1, with x depending on flipX. This is reapplied every
				// frame.
				if (this.part == TubiEnums.CharPartType.FootCloth)
				{
					if (this.stage == TubiEnums.CharStage.Kid)
					{
						this.renderer.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
						Vector3 localPosition = this.renderer.transform.localPosition;
						localPosition.y = -0.17f;
						this.renderer.transform.localPosition = localPosition;
					}
					else if (this.sex == TubiEnums.CharSex.Female && this.complexion == TubiEnums.CharComplexion.Slim)
					{
						this.renderer.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
						Vector3 localPosition2 = this.renderer.transform.localPosition;
						localPosition2.y = -0.1f;
						if (this.renderer.flipX)
						{
							localPosition2.x = -0.005f;
						}
						else
						{
							localPosition2.x = 0.015f;
						}
						this.renderer.transform.localPosition = localPosition2;
					}
				}
			}
		}

		public SpriteRenderer renderer;

		public SpriteRenderer reference_renderer;

		public TubiEnums.CharPartType part;

		private Dictionary<string, Sprite> sprites;

		private TubiEnums.CharType character;

		private TubiEnums.CharSex sex;

		private TubiEnums.CharStage stage;

		private TubiEnums.CharComplexion complexion;

		private Sprite default_sprite;

		private string body_path;

		private string cloth_path;

		private string char_path;

		private string char_common_path;

		private string cloth_piece_name;
	}
}
