/*
 * Chase state whose InitState clears its sample count and hit flag, reads the hit cooldown from
 * TweakableParameters and starts the walking sound looping; Finished clears that loop flag.
 */
using UnityEngine;

public class GPBState_Chase : GPBBaseState {

    private int SampleCount;
    private float Cooldown;
    private bool HitHappened;
    private AudioObject m_walkingSound;

    public override void InitState()
    {
        SampleCount = 0;
        HitHappened = false;
        // Falls back to a zero cooldown when Settings is not set.
        Cooldown = TweakableParameters.Settings ? TweakableParameters.Settings.BossHyper430HitCooldown : 0.0f;
        m_walkingSound = AudioController.Play("SFX_5A_Walk");
        if (m_walkingSound != null)
        {
            m_walkingSound.audio.loop = true;
        }
    }

    private void SetPosAndDir(Vector3 Val)
    {
    }

    private void Finished()
    {
        if (m_walkingSound != null)
        {
            m_walkingSound.audio.loop = false;
        }
    }

    public override void HandleState()
    {
    }
}
