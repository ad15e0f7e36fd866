/// <summary>
/// Seven values, mv_Intro_ followed by a two-letter code, numbered 0 to 6.
/// </summary>
public enum EMovieCutScenes
{
	mv_Intro_EN,
	mv_Intro_DE,
	mv_Intro_PT,
	mv_Intro_ES,
	mv_Intro_FR,
	mv_Intro_IT,
	mv_Intro_RU
}
