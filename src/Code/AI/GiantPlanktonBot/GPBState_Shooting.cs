using UnityEngine;

/// <summary>
/// Fires three bullets on a timeline measured from InitState: at 1.28, 3.13 and 4.96, from the
/// owner's ShotPosition[1], [2] and [3]. Each shot plays a laser sound and gets bullet data from
/// TweakableParameters plus Rate. At 6.13 it moves to GPBState_LeftShooting when OnePlayerInMyLane
/// holds, otherwise to GPBState_Waiting, so while a player stays in the lane the two shooting
/// states alternate directly.
/// </summary>
public class GPBState_Shooting : GPBBaseState {
	enum RightShootState
	{
		ANIMATING_01,
		SHOOT_01,
		ANIMATING_02,
		SHOOT_02,
		ANIMATING_03,
		SHOOT_03,
		FINAL
	}
	
	const float FirstShot 		= 1.28f;
	const float SecondShot 		= 3.13f;
    const float ThirdShot       = 4.96f;
	const float AnimationTime	= 6.13f;
	
	RightShootState State;
	float ElapsedTime;
    /// <summary>
    /// Rate is passed as the fourth SetData argument for every bullet of this state;
    /// GPBState_Waiting assigns it a random value in [1.0, 2.0] when it picks this state.
    /// </summary>
    public float Rate;
	
	void FirstShotCB()
	{
        SoundUtils.PlayOneShotFromObject(gameObject, "SFX_5A_Laser_shot");
		// This state uses shot points 1 to 3 and GPBState_LeftShooting uses 0 and 1, so the
		// owner's ShotPosition must hold at least four entries.
		GameObject MyBullet = (GameObject) Instantiate(TweakableParameters.Settings.BossHyper430Bullet, m_owner.ShotPosition[1].position, TweakableParameters.Settings.BossHyper430Bullet.transform.rotation);
        ((GiantPlanktonBotBullet)MyBullet.GetComponentInChildren(typeof(GiantPlanktonBotBullet))).SetData(TweakableParameters.Settings.BossHyper430BulletDamage, TweakableParameters.Settings.BossHyper430BulletTime, TweakableParameters.Settings.BossHyper430BulletSpeed, Rate);		
	}
	
	void SecondShotCB()
	{
        SoundUtils.PlayOneShotFromObject(gameObject, "SFX_5A_Laser_shot");
		GameObject MyBullet = (GameObject) Instantiate(TweakableParameters.Settings.BossHyper430Bullet, m_owner.ShotPosition[2].position, TweakableParameters.Settings.BossHyper430Bullet.transform.rotation);
        ((GiantPlanktonBotBullet)MyBullet.GetComponentInChildren(typeof(GiantPlanktonBotBullet))).SetData(TweakableParameters.Settings.BossHyper430BulletDamage, TweakableParameters.Settings.BossHyper430BulletTime, TweakableParameters.Settings.BossHyper430BulletSpeed, Rate);
	}

    void ThirdShotCB()
    {
        SoundUtils.PlayOneShotFromObject(gameObject, "SFX_5A_Laser_shot");
        GameObject MyBullet = (GameObject)Instantiate(TweakableParameters.Settings.BossHyper430Bullet, m_owner.ShotPosition[3].position, TweakableParameters.Settings.BossHyper430Bullet.transform.rotation);
        ((GiantPlanktonBotBullet)MyBullet.GetComponentInChildren(typeof(GiantPlanktonBotBullet))).SetData(TweakableParameters.Settings.BossHyper430BulletDamage, TweakableParameters.Settings.BossHyper430BulletTime, TweakableParameters.Settings.BossHyper430BulletSpeed, Rate);
    }
	
	public override void InitState()
	{
		State = RightShootState.ANIMATING_01;
		ElapsedTime = 0.0f;

	}
	
	public override void HandleState()
	{
		ElapsedTime += Time.deltaTime;
		
		switch(State)
		{
		case RightShootState.ANIMATING_01:
			if(ElapsedTime >= FirstShot)
			{
				FirstShotCB();
				State = RightShootState.SHOOT_01;
			}
			
			break;
		// The SHOOT states only advance the enum, which keeps shots at least one call apart even
		// when a long frame crosses several thresholds at once.
		case RightShootState.SHOOT_01:
			State = RightShootState.ANIMATING_02;
			break;
		case RightShootState.ANIMATING_02:
			if(ElapsedTime >= SecondShot)
			{
				SecondShotCB();
				State = RightShootState.SHOOT_02;
			}
			break;
		case RightShootState.SHOOT_02:
			State = RightShootState.ANIMATING_03;
			break;
        case RightShootState.ANIMATING_03:
            if(ElapsedTime >= ThirdShot)
            {
                ThirdShotCB();
                State = RightShootState.SHOOT_03;
            }
			break;
        case RightShootState.SHOOT_03:
			State = RightShootState.FINAL;
			break;
		// ElapsedTime keeps growing in this state, so the switch happens on the first call at or
		// after 6.13.
		case RightShootState.FINAL:
			if(ElapsedTime >= AnimationTime)
			{
				if(m_owner.OnePlayerInMyLane())
					m_owner.ChangeStateTo<GPBState_LeftShooting>();
				else
					m_owner.ChangeStateTo<GPBState_Waiting>();
			}
			break;
		}
	}
}
