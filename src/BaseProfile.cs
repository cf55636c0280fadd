/*
 * Keeps player settings and progress in Unity PlayerPrefs, with one key per value. Every getter
 * writes a default and flushes when its key is missing. Every setter writes and flushes through
 * save(), so values outlast a restart with no separate save step. Stars are kept under one key per
 * level, and the unlocked level count only moves up.
 */
using UnityEngine;

public class BaseProfile {

	public bool isSound {
		get {
			// A missing key is written with its default before the read, so the first read also
			// writes to storage.
			if (!PlayerPrefs.HasKey("isSound")) {
				PlayerPrefs.SetInt("isSound", 1);
				save();
			}
			return PlayerPrefs.GetInt("isSound") == 1;
		}
		set {
			PlayerPrefs.SetInt("isSound", value ? 1 : 0);
			save();
		}
	}
	public bool isMusic {
		get {
			if (!PlayerPrefs.HasKey("isMusic")) {
				PlayerPrefs.SetInt("isMusic", 1);
				save();
			}
			return PlayerPrefs.GetInt("isMusic") == 1;
		}
		set {
			PlayerPrefs.SetInt("isMusic", value ? 1 : 0);
			save();
		}
	}

	// 0-1
	public float soundVolume {
		get {
			if (!PlayerPrefs.HasKey("soundVolume")) {
				PlayerPrefs.SetFloat("soundVolume", 1.0f);
				save();
			}
			return PlayerPrefs.GetFloat("soundVolume");
		}
		set {
			PlayerPrefs.SetFloat("soundVolume", value);
			save();
		}
	}
	
	// 0-1
	public float musicVolume {
		get {
			if (!PlayerPrefs.HasKey("musicVolume")) {
				PlayerPrefs.SetFloat("musicVolume", 1.0f);
				save();
			}
			return PlayerPrefs.GetFloat("musicVolume");
		}
		set {
			PlayerPrefs.SetFloat("musicVolume", value);
			save();
		}
	}
	
	public int score {
		get {
			if (!PlayerPrefs.HasKey("score"))
			{
				PlayerPrefs.SetInt("score", 0);
				save();
			}
			return PlayerPrefs.GetInt("score");
		}
		set {
			PlayerPrefs.SetInt("score", value);
			save();
		}
	}
	public int allcount {
		get {
			if (!PlayerPrefs.HasKey("allcount"))
			{
				PlayerPrefs.SetInt("allcount", 0);
				save();
			}
			return PlayerPrefs.GetInt("allcount");
		}
		set {
			PlayerPrefs.SetInt("allcount", value);
			save();
		}
	}
	public int wincount {
		get {
			if (!PlayerPrefs.HasKey("wincount"))
			{
				PlayerPrefs.SetInt("wincount", 0);
				save();
			}
			return PlayerPrefs.GetInt("wincount");
		}
		set {
			PlayerPrefs.SetInt("wincount", value);
			save();
		}
	}
	public int gold {
		get {
			if (!PlayerPrefs.HasKey("gold"))
			{
				PlayerPrefs.SetInt("gold", 0);
				save();
			}
			return PlayerPrefs.GetInt("gold");
		}
		set {
			PlayerPrefs.SetInt("gold", value);
			save();
		}
	}
	/// <summary>
	/// Stars for a level live under "level" plus the id, so id 2 reads key level2. An unknown id
	/// yields 0 and creates that key.
	/// </summary>
	public int getStars(int id) {
		
		if (!PlayerPrefs.HasKey("level"+id))
		{
			PlayerPrefs.SetInt("level"+id, 0);
			save();
		}
		return PlayerPrefs.GetInt("level"+id);
	}
	public void setStars(int id, int value) {
		
			PlayerPrefs.SetInt("level"+id, value);
		save();
	}

	/// <summary>
	/// Not read anywhere.
	/// </summary>
	public int maxLevels = 20;
	public int levels {
		get {
			if (!PlayerPrefs.HasKey("maxLevel"))
			{
				PlayerPrefs.SetInt("maxLevel", 1);
				save();
			}
			return PlayerPrefs.GetInt("maxLevel");
		}
		set {
				// This setter only raises the stored count. With maxLevel at 3, setting 2 is
				// ignored and setting 3 stores 4. HasKey is tested first, so a missing key is
				// written directly instead of going through the getter.
				if (!PlayerPrefs.HasKey("maxLevel")||levels<=value)
				{
					Debug.Log("save");
					PlayerPrefs.SetInt("maxLevel", value+1);
					save();
				}
		}
	}
	/// <summary>
	/// Flushes PlayerPrefs to disk after every default write and every setter.
	/// </summary>
	public void save() {
		PlayerPrefs.Save();
	}
	
}
