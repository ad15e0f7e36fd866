/*
 * Queues achievement IDs and shows them one at a time in a banner. ShowAchievementMessage adds an
 * ID to the queue, and Update removes the next ID only when the banner animation is not playing,
 * so banners never overlap. Each ID maps to a localization key and a sprite name in two
 * dictionaries built in OnAwake, and the banner text is looked up through the game scene manager.
 * LeanTest is put into debug mode and checks that incoming IDs are known.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AccomplishmentBannerManager : MonoSingleton<AccomplishmentBannerManager>
{
    public UISprite m_icon;
    public UILabel m_text;
    public Animation m_animation;

    private Queue<SPAConfig> m_achievementsQueue;
    private Dictionary<SPAConfig, string> m_accomplishmentsLocalization;
    private Dictionary<SPAConfig, string> m_accomplishmentsIcons;

    protected override void OnAwake()
    {
        // The queue is created in OnAwake; ShowAchievementMessage expects it to exist, and the
        // second expect reports it.
        m_achievementsQueue = new Queue<SPAConfig>();

        LeanTest.debug = true;

        // Each key follows the pattern "ACHnn_Name", matching the ID's number.
        m_accomplishmentsLocalization = new Dictionary<SPAConfig, string>()
        {
            { SPAConfig.A_ACH01, "ACH01_Name" },
            { SPAConfig.A_ACH02, "ACH02_Name" },
            { SPAConfig.A_ACH03, "ACH03_Name" },
            { SPAConfig.A_ACH04, "ACH04_Name" },
            { SPAConfig.A_ACH05, "ACH05_Name" },
            { SPAConfig.A_ACH06, "ACH06_Name" },
            { SPAConfig.A_ACH07, "ACH07_Name" },
            { SPAConfig.A_ACH08, "ACH08_Name" },
            { SPAConfig.A_ACH09, "ACH09_Name" },
            { SPAConfig.A_ACH10, "ACH10_Name" },
            { SPAConfig.A_ACH11, "ACH11_Name" },
            { SPAConfig.A_ACH12, "ACH12_Name" },
            { SPAConfig.A_ACH13, "ACH13_Name" },
            { SPAConfig.A_ACH14, "ACH14_Name" },
            { SPAConfig.A_ACH15, "ACH15_Name" },
            { SPAConfig.A_ACH16, "ACH16_Name" },
            { SPAConfig.A_ACH17, "ACH17_Name" },
            { SPAConfig.A_ACH18, "ACH18_Name" },
            { SPAConfig.A_ACH19, "ACH19_Name" },
            { SPAConfig.A_ACH20, "ACH20_Name" },
            { SPAConfig.A_ACH21, "ACH21_Name" },
            { SPAConfig.A_ACH22, "ACH22_Name" },
            { SPAConfig.A_ACH23, "ACH23_Name" },
            { SPAConfig.A_ACH24, "ACH24_Name" },
            { SPAConfig.A_ACH25, "ACH25_Name" },
            { SPAConfig.A_ACH26, "ACH26_Name" },
            { SPAConfig.A_ACH27, "ACH27_Name" },
            { SPAConfig.A_ACH28, "ACH28_Name" },
            { SPAConfig.A_ACH29, "ACH29_Name" },
            { SPAConfig.A_ACH30, "ACH30_Name" },
            { SPAConfig.A_ACH31, "ACH31_Name" },
            { SPAConfig.A_ACH32, "ACH32_Name" },
            { SPAConfig.A_ACH33, "ACH33_Name" },
            { SPAConfig.A_ACH34, "ACH34_Name" },
            { SPAConfig.A_ACH35, "ACH35_Name" },
            { SPAConfig.A_ACH36, "ACH36_Name" },
            { SPAConfig.A_ACH37, "ACH37_Name" },
            { SPAConfig.A_ACH38, "ACH38_Name" }
        };

        // Sprite names for the banner; the last two IDs both use "LockedAchievement".
        m_accomplishmentsIcons = new Dictionary<SPAConfig, string>()
        {
            { SPAConfig.A_ACH01, "Medal_DroolerKiller" },
            { SPAConfig.A_ACH02, "Medal_Smiley" },
            { SPAConfig.A_ACH03, "Medal_Golden_Parvar" },
            { SPAConfig.A_ACH04, "Medal_JupiterMission" },
            { SPAConfig.A_ACH05, "Medal_GalateaMission" },
            { SPAConfig.A_ACH06, "Medal_Escape" },
            { SPAConfig.A_ACH07, "Medal_FortyFour" },
            { SPAConfig.A_ACH08, "Medal_OneSixOne" },
            { SPAConfig.A_ACH09, "Medal_ThreeSevenOne" },
            { SPAConfig.A_ACH10, "Medal_TwoOneFive" },
            { SPAConfig.A_ACH11, "Medal_EightNineFive" },
            { SPAConfig.A_ACH12, "Medal_NoiceComplaint" },
            { SPAConfig.A_ACH13, "Medal_GalateaCollector" },
            { SPAConfig.A_ACH14, "Medal_GrassKiller" },
            { SPAConfig.A_ACH15, "Medal_Rich" },
            { SPAConfig.A_ACH16, "Medal_Fabulous" },
            { SPAConfig.A_ACH17, "Medal_Memorabilia" },
            { SPAConfig.A_ACH18, "Medal_BurgerBreaker" },
            { SPAConfig.A_ACH19, "Medal_Overkill" },
            { SPAConfig.A_ACH20, "Medal_Disappointed" },
            { SPAConfig.A_ACH21, "Medal_OhhhStar" },
            { SPAConfig.A_ACH22, "Medal_GalateaBot" },
            { SPAConfig.A_ACH23, "Medal_Factory" },
            { SPAConfig.A_ACH24, "Medal_Squeaky" },
            { SPAConfig.A_ACH25, "Medal_WebStorm" },
            { SPAConfig.A_ACH26, "Medal_BrotherMotherinlaw" },
            { SPAConfig.A_ACH27, "Medal_LederRug" },
            { SPAConfig.A_ACH28, "Medal_TwoAM" },
            { SPAConfig.A_ACH29, "Medal_BugnutBoss" },
            { SPAConfig.A_ACH30, "Medal_FourOneOne" },
            { SPAConfig.A_ACH31, "Medal_CrashTestDummy" },
            { SPAConfig.A_ACH32, "Medal_SaveGuy" },
            { SPAConfig.A_ACH33, "Medal_Hoarder" },
            { SPAConfig.A_ACH34, "Medal_WannaBeAssassin" },
            { SPAConfig.A_ACH35, "Medal_Cassanova" },
            { SPAConfig.A_ACH36, "Medal_Cook" },
            { SPAConfig.A_ACH37, "LockedAchievement" },
            { SPAConfig.A_ACH38, "LockedAchievement" }
        };

        gameObject.layer = 20;
    }

    void Update()
    {
        // Only one banner is taken off the queue per frame, and only while no animation is
        // playing.
        if(!m_animation.isPlaying && m_achievementsQueue.Count > 0)
        {
            DequeueAndShowAchievement();
        }
    }

    public void ShowAchievementMessage( SPAConfig id )
    {
        // An ID missing from either dictionary makes the indexer lookups in
        // DequeueAndShowAchievement throw KeyNotFoundException.
        LeanTest.expect(
            m_accomplishmentsIcons.ContainsKey(id) && m_accomplishmentsLocalization.ContainsKey(id),
            "New achivement to show"
        );

        LeanTest.expect( m_achievementsQueue != null, "Achievement queue" );

        m_achievementsQueue.Enqueue( id );
    }

    private void DequeueAndShowAchievement()
    {
        SPAConfig id = m_achievementsQueue.Dequeue();

        m_icon.spriteName = m_accomplishmentsIcons[id];
        m_text.text = GameApp.GetInstance().GameSceneManager.GetFromLocalization( m_accomplishmentsLocalization[id] );

        // Stop resets the animation, so Play starts the banner clip from its beginning.
        m_animation.Stop();
        m_animation.Play();
    }
}
