// An achievement of the table: its id (its localization keys are the id followed by "Name" and "Desc")
// and the name of its medal's sprite.
public class AchievementConfig
{
	public string Id;
	public string m_spriteAchvString;

	public AchievementConfig( string id, string spriteName )
	{
		Id = id;
		m_spriteAchvString = spriteName;
	}
}

// SPAConfig's achievement table. SPAConfig is an enum and C# puts no static members on an enum, so the
// table is attached to it as static extension members: SPAConfig.AchievementTable, SPAConfig.GetAchievementConfig.
public static class SPAConfigAchievements
{
	private static AchievementConfig[] s_achievementTable = new AchievementConfig[]
	{
		new AchievementConfig( "ACH01_", "Medal_DroolerKiller" ),
		new AchievementConfig( "ACH02_", "Medal_Smiley" ),
		new AchievementConfig( "ACH03_", "Medal_Golden_Parvar" ),
		new AchievementConfig( "ACH04_", "Medal_JupiterMission" ),
		new AchievementConfig( "ACH05_", "Medal_GalateaMission" ),
		new AchievementConfig( "ACH06_", "Medal_Escape" ),
		new AchievementConfig( "ACH07_", "Medal_FortyFour" ),
		new AchievementConfig( "ACH08_", "Medal_OneSixOne" ),
		new AchievementConfig( "ACH09_", "Medal_ThreeSevenOne" ),
		new AchievementConfig( "ACH10_", "Medal_TwoOneFive" ),
		new AchievementConfig( "ACH11_", "Medal_EightNineFive" ),
		new AchievementConfig( "ACH12_", "Medal_NoiceComplaint" ),
		new AchievementConfig( "ACH13_", "Medal_GalateaCollector" ),
		new AchievementConfig( "ACH14_", "Medal_GrassKiller" ),
		new AchievementConfig( "ACH15_", "Medal_Rich" ),
		new AchievementConfig( "ACH16_", "Medal_Fabulous" ),
		new AchievementConfig( "ACH17_", "Medal_Memorabilia" ),
		new AchievementConfig( "ACH18_", "Medal_BurgerBreaker" ),
		new AchievementConfig( "ACH19_", "Medal_Overkill" ),
		new AchievementConfig( "ACH20_", "Medal_Disappointed" ),
		new AchievementConfig( "ACH21_", "Medal_OhhhStar" ),
		new AchievementConfig( "ACH22_", "Medal_GalateaBot" ),
		new AchievementConfig( "ACH23_", "Medal_Factory" ),
		new AchievementConfig( "ACH24_", "Medal_Squeaky" ),
		new AchievementConfig( "ACH25_", "Medal_WebStorm" ),
		new AchievementConfig( "ACH26_", "Medal_BrotherMotherinlaw" ),
		new AchievementConfig( "ACH27_", "Medal_LederRug" ),
		new AchievementConfig( "ACH28_", "Medal_TwoAM" ),
		new AchievementConfig( "ACH29_", "Medal_BugnutBoss" ),
		new AchievementConfig( "ACH30_", "Medal_FourOneOne" ),
		new AchievementConfig( "ACH31_", "Medal_CrashTestDummy" ),
		new AchievementConfig( "ACH32_", "Medal_SaveGuy" ),
		new AchievementConfig( "ACH33_", "Medal_Hoarder" ),
		new AchievementConfig( "ACH34_", "Medal_WannaBeAssassin" ),
		new AchievementConfig( "ACH35_", "Medal_Cassanova" ),
		new AchievementConfig( "ACH36_", "Medal_Cook" ),
		new AchievementConfig( "ACH37_", "LockedAchievement" ),
		new AchievementConfig( "ACH38_", "LockedAchievement" )
	};

	extension( SPAConfig )
	{
		public static AchievementConfig[] AchievementTable
		{
			get { return s_achievementTable; }
		}

		// The achievement of that id; one without a sprite ("") when there is none.
		public static AchievementConfig GetAchievementConfig( string id )
		{
			foreach( AchievementConfig config in s_achievementTable )
			{
				if( config.Id == id )
				{
					return config;
				}
			}
			return new AchievementConfig( id, "" );
		}
	}
}
