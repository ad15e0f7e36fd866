/*
 * Marks a grid cell with the row of its achievement in SPAConfig.AchievementTable.
 */
using UnityEngine;

public class AccomplishmentGUIConfig : MonoBehaviour {
	public int m_achievementIndex;
}
