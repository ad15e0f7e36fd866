using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Destructible component scripts handles destructible props (e.g. stones, trees, etc).
/// 
/// Currently, all destructibles needs an owner component higher in the parent hierarchy. 
/// Destructibles treat incoming damage as hits independently of the amount of damage. 
/// Once a predefined value of damage (or hits) is reached, the owner of the Destructible can perform a behaviour, like spawn an effect,
/// play a sound, remove it from the world, etc. They also support reseting in case it happens to work as a one way path.
/// </summary>
public class Destructible : Restorable
{
    [SerializeField]
    private Renderer m_destructibleModel;

    [SerializeField]
    private EffectConfiguration m_destructionEffect;

    [SerializeField]
    private EffectConfiguration m_rebuildEffect;

    //the time the object will last until it gets rebuilt
    [SerializeField]
    protected float m_timeToBeRebuilt = 20.0f;

    //reset this object after the player dies?
    [SerializeField]
    private bool m_resetAfterPlayerRespawn = false;

    //this is an array of stages the object goes through when hit.
    //this usually implies changing models (damaged, more damaged, destroyed).
    [SerializeField]
    protected DestructibleStage[] m_destructionStagesList;

    [SerializeField]
    private CollectibleRewardConfig m_reward = new CollectibleRewardConfig();

    //certain children of this class need components to reset after restore
    //. eg movingPlatform in destructibleP
    private List<Restorable> m_componentsToRestore;

    //the time this object was destroyed
    protected float m_timeWhenDestroyed = 0.0f;

    //last stage it was it since the rebuild starts from the current stage.
    protected int m_lastStageIndex = 0;

    protected virtual void Awake()
    {
        
    }

    void Update()
    {
        
    }

    // ---------------------------------------------------
    // 
    // Name:	protected void CheckForRebuild
    /// <summary>
    /// After the object is destroyed, checks if enough time has passed to rebuild it.
    /// If its stage is 0, it will play that rebuild masterstage
    /// if its time to rebuild its the final stage, we rebuild.
    /// </summary>
    // ---------------------------------------------------
    protected void CheckForRebuild()
    {
        
    }

    // ---------------------------------------------------
    // 
    // Name:	private void Rebuild
    /// <summary>
    /// Rebuilds the destructible object resting the values for the stages, restaring the particles 
    /// and resetting the model.
    /// </summary>
    // ---------------------------------------------------
    private void Rebuild()
    {
        // return to the colliders
        enabled = false;
        foreach (Collider col in GetComponents<Collider>())
            col.enabled = true;

        foreach (Collider col in GetComponentsInChildren<Collider>())
            col.enabled = true;

        // reset the model
        m_destructibleModel.enabled = true;

        // return to middle age
        if (m_lastStageIndex == 0)
        {
            // when returning from mid-destruction to normalcy, return the
            // renderers we have shut off
            RestoreDestructionStages();
        }
    }

    // ---------------------------------------------------
    // 
    // Name:	protected void GoToNextDestructionStage
    /// <summary>
    /// Plays the stage destruction logic. It will swap models,and particle effects.
    /// It also destroys the object until all the stages are finished.
    /// </summary>
    // ---------------------------------------------------
    protected void GoToNextDestructionStage()
    {
        
    }

    // ---------------------------------------------------
    // 
    // Name:	public void OnCharacterStatUpdated
    /// <summary>
    /// Dummy call to catch it from the event.
    /// </summary>
    /// <param name="statType"> Data assigned to statType </param>
    /// <param name="newStatAmount"> Data assigned to newStatAmount </param>
    // ---------------------------------------------------
    public void OnCharacterStatUpdated(ECharacterStatType statType, float newStatAmount)
    {
        
    }

    // ---------------------------------------------------
    // 
    // Name:	public void OnHit
    /// <summary>
    /// Called from the AnimationHashtable.
    /// Executes the destruction when necessary.
    /// </summary>
    // ---------------------------------------------------
    public void OnHit()
    {
    }

    // ---------------------------------------------------
    // 
    // Name:	public void OnDefeated
    /// <summary>
    /// Called when all the stages are finished.
    /// Performs the last destruction stage and spawning of rewards.
    /// </summary>
    // ---------------------------------------------------
    public void OnDefeated(DamageRecordsGroup Group)
    {
        
    }

    public void DeepRestore()
    {
        
    }

    public override void Restore()
    {
        
    }

    protected void RestoreDestructionStages()
    {
        
    }
}
