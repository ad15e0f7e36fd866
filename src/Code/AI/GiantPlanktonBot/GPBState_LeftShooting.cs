/*
 * Fires two bullets on a fixed timeline measured from InitState: one at 2.00 from the owner's
 * ShotPosition[0] and one at 4.00 from ShotPosition[1]. Each shot plays a laser sound and sets the
 * bullet up with values from TweakableParameters plus Rate. At 5.13 it hands over to
 * GPBState_Shooting when OnePlayerInMyLane holds, otherwise to GPBState_Waiting.
 */
using UnityEngine;

public class GPBState_LeftShooting : GPBBaseState {
	enum LeftShootState
	{
		ANIMATING_01,
		SHOOT_01,
		ANIMATING_02,
		SHOOT_02,
		FINAL
	}
	
	const float FirstShot 		= 2.00f;
	const float SecondShot 		= 4.00f;
	const float AnimationTime	= 5.13f;
	
	LeftShootState State;
	float ElapsedTime;
    public float Rate;
	
	
	void FirstShotCB()
	{
        SoundUtils.PlayOneShotFromObject(gameObject, "SFX_5A_Laser_shot");
		// The bullet keeps the prefab's own rotation and takes only the shot point's position;
		// SetData needs a GiantPlanktonBotBullet on the prefab or one of its children.
		GameObject MyBullet = (GameObject) Instantiate(TweakableParameters.Settings.BossHyper430Bullet, m_owner.ShotPosition[0].position, TweakableParameters.Settings.BossHyper430Bullet.transform.rotation);
        ((GiantPlanktonBotBullet)MyBullet.GetComponentInChildren(typeof(GiantPlanktonBotBullet))).SetData(TweakableParameters.Settings.BossHyper430BulletDamage, TweakableParameters.Settings.BossHyper430BulletTime, TweakableParameters.Settings.BossHyper430BulletSpeed, Rate);
	}
	
	void SecondShotCB()
	{
        SoundUtils.PlayOneShotFromObject(gameObject, "SFX_5A_Laser_shot");
		GameObject MyBullet = (GameObject) Instantiate(TweakableParameters.Settings.BossHyper430Bullet, m_owner.ShotPosition[1].position, TweakableParameters.Settings.BossHyper430Bullet.transform.rotation);
        ((GiantPlanktonBotBullet)MyBullet.GetComponentInChildren(typeof(GiantPlanktonBotBullet))).SetData(TweakableParameters.Settings.BossHyper430BulletDamage, TweakableParameters.Settings.BossHyper430BulletTime, TweakableParameters.Settings.BossHyper430BulletSpeed, Rate);
	}

	public override void InitState()
	{
		State = LeftShootState.ANIMATING_01;
		ElapsedTime = 0.0f;
	}
	
	public override void HandleState()
	{
		ElapsedTime += Time.deltaTime;

		switch(State)
		{
		case LeftShootState.ANIMATING_01:
			if(ElapsedTime >= FirstShot)
			{
				FirstShotCB();
				State = LeftShootState.SHOOT_01;
			}
			
			break;
		// Each SHOOT state lasts exactly one HandleState call, so each threshold fires once. If
		// one long frame pushes ElapsedTime from 1.9 to 4.5, the first shot fires on that frame
		// and the second two calls later.
		case LeftShootState.SHOOT_01:
			State = LeftShootState.ANIMATING_02;
			break;
		case LeftShootState.ANIMATING_02:
			if(ElapsedTime >= SecondShot)
			{
				SecondShotCB();
				State = LeftShootState.SHOOT_02;
			}
			break;
		case LeftShootState.SHOOT_02:
			State = LeftShootState.FINAL;
			break;
		case LeftShootState.FINAL:
			if(ElapsedTime >= AnimationTime)
			{
				if(m_owner.OnePlayerInMyLane())
					m_owner.ChangeStateTo<GPBState_Shooting>();
				else
					m_owner.ChangeStateTo<GPBState_Waiting>();
			}
			break;
		}
	}
}
