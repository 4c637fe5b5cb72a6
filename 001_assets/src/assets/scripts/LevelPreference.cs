/*
 * Defines a cyclic option value from 0 up to maxValue inclusive, which Increase steps through and
 * resetValue restores. toBool and toLevelValue read that value back as on/off or as a localised
 * level word. Every instance registers itself in the shared static list on construction.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelPreference
{
	public static List<LevelPreference> liste = new List<LevelPreference>();

	public int currentValue;

	/// <summary>
	/// Kept apart from currentValue so resetValue can restore the constructor's choice.
	/// </summary>
	private int initialValue;

	public int maxValue = 2;

	public string nom = string.Empty;

	public bool hasNoneValue;

	public LevelPreference(string newNom, int newMaxValues = 2, int initialChoice = 0, bool hasNONEValue = false)
	{
		nom = newNom;
		maxValue = newMaxValues;
		hasNoneValue = hasNONEValue;
		initialValue = initialChoice;
		currentValue = initialChoice;
		// Registers the new instance in the shared static list.
		liste.AddMany(this);
	}

	public void resetValue()
	{
		currentValue = initialValue;
	}

	public bool toBool()
	{
		// Values above 2 carry more than on/off; the warning flags that, but the value is still
		// read as nonzero-is-true.
		if (maxValue > 2)
		{
			Debug.LogWarning("errorLevelPreferenceValue is not meant to be a Boolean");
		}
		if (currentValue == 0)
		{
			return false;
		}
		return true;
	}

	public void Increase()
	{
		// Wraps to 0 after maxValue, so with maxValue 2 the cycle is 0, 1, 2, 0.
		if (currentValue == maxValue)
		{
			currentValue = 0;
		}
		else
		{
			currentValue++;
		}
	}

	public string toLevelValue(bool isFeminine = false)
	{
		// A two-state preference (0..1) reads as "off"/"on" and takes no feminine suffix.
		if (maxValue == 1)
		{
			if (currentValue == 0)
			{
				return "off";
			}
			return "on";
		}
		string suffixe = string.Empty;
		if (isFeminine)
		{
			suffixe = "_fem";
		}
		// With a "none" level, 0 maps to "aucun" and the scale shifts up by one: value 2 gives
		// "normal" here but "high" without it.
		if (hasNoneValue)
		{
			if (currentValue == 4)
			{
				return MSG.getWord("veryhigh" + suffixe);
			}
			if (currentValue == 3)
			{
				return MSG.getWord("high" + suffixe);
			}
			if (currentValue == 2)
			{
				return MSG.getWord("normal" + suffixe);
			}
			if (currentValue == 1)
			{
				return MSG.getWord("low" + suffixe);
			}
			return MSG.getWord("aucun" + suffixe);
		}
		if (currentValue == 3)
		{
			return MSG.getWord("veryhigh" + suffixe);
		}
		if (currentValue == 2)
		{
			return MSG.getWord("high" + suffixe);
		}
		if (currentValue == 1)
		{
			return MSG.getWord("normal" + suffixe);
		}
		return MSG.getWord("low" + suffixe);
	}
}
