/*
 * Picks and times the giant bot's next action. InitState draws a NextState using the decision
 * method that matches LastState. HandleState adds Time.deltaTime until ToWait is reached, then
 * makes NextState current through the owner, calls its InitState and starts a new random wait.
 * Each decision method draws a GPBState component type from a weighted array chosen by three
 * tests: whether a player is in the owner's lane, whether the owner's player IsMine and, on hard,
 * whether that player hasHadCollision. A draw is repeated recursively when it hits a rejected type
 * or a component the object lacks.
 */
using GPBState = GPBBaseState;
using UnityEngine;

public class GPBState_Waiting : GPBBaseState {

	float ElapsedTime;
	GPBState NextState;
	GPBDifficultyState LastState;
	float Rate;
	/// <summary>
	/// ToWait is 0 until the first hand-over, so the first HandleState call on this component hands
	/// over at once.
	/// </summary>
	float ToWait;
    int TimeCount;

	/// <summary>
	/// Any LastState other than STATE_EASY or STATE_MED, STATE_DEATH included, uses the hard table.
	/// Passing null lets this draw return GPBState_Waiting, which the state != null checks would
	/// otherwise reject.
	/// </summary>
	public override void InitState()
	{
        if(LastState == GPBDifficultyState.STATE_EASY)
            DecideNextEasyStep(null);
        else if(LastState == GPBDifficultyState.STATE_MED)
            DecideNextMediumStep(null);
        else
            DecideNextHardStep(null);
	}

    /// <summary>
    /// state is the previously drawn state, or null for a fresh draw, and only feeds the redraw
    /// checks. Random.Range with int bounds excludes the upper bound, so Range(0, 6) and Range(0,
    /// 7) cover every array entry.
    /// </summary>
    void DecideNextEasyStep(GPBState state)
    {
        // With no player in the lane only stomps and waiting are offered, each type at 2 in 6.
        if (!m_owner.OnePlayerInMyLane())
        {
            System.Type[] possibleStates =
            {
                typeof(GPBState_Waiting),
                typeof(GPBState_Stomp),
                typeof(GPBState_StompLeft),
                typeof(GPBState_Stomp),
                typeof(GPBState_StompLeft),
                typeof(GPBState_Waiting),
            };
            int index = Random.Range(0, 6);
            NextState = (GPBState)GetComponent(possibleStates[index]);
            // Redraws in two cases: a non-null state was passed and the pick is GPBState_Waiting
            // (this.GetType() is GPBState_Waiting here), or the object lacks the picked component
            // but has more than one GPBState. Each recursion passes the rejected pick as the new
            // state.
            if ((state != null && this.GetType() == possibleStates[index]) || (NextState == null && GetComponents(typeof(GPBState)).Length > 1))
            {
                DecideNextEasyStep(NextState);
                return;
            }
            else
            {
                return;
            }
        }

        // When the owner's player is not the local one, the weights are Waiting 2/6, Stomp 2/6,
        // StompLeft 1/6 and Shooting 1/6, and Spawn is never offered.
        if (!m_owner.m_player.IsMine)
        {
            System.Type[] possibleStates =
            {
                typeof(GPBState_Waiting),
                typeof(GPBState_Stomp),
                typeof(GPBState_StompLeft),
                typeof(GPBState_Shooting),
                typeof(GPBState_Stomp),
                typeof(GPBState_Waiting),
            };
            int index = Random.Range(0, 6);
            NextState = (GPBState)GetComponent(possibleStates[index]);
            if ((state != null && this.GetType() == possibleStates[index]) || (NextState == null && GetComponents(typeof(GPBState)).Length > 1))
            {
                DecideNextEasyStep(NextState);
                return;
            }
            else
            {
                // Index 3 is the GPBState_Shooting slot, so the chosen shooting state gets a fresh
                // Rate in [1.0, 2.0]; this index must follow any change to the array order.
                if(index == 3)
                   NextState.Cast<GPBState_Shooting>().Rate = Random.Range(1.0f, 2.0f);
                 
                return;
            }
        }

        {
            // Local player with one player in the lane: Spawn 1/7, Waiting 2/7, Stomp 2/7,
            // StompLeft 1/7 and Shooting 1/7.
            System.Type[] possibleStates =
            {
                typeof(GPBState_Spawn),
                typeof(GPBState_Waiting),
                typeof(GPBState_Stomp),
                typeof(GPBState_StompLeft),
                typeof(GPBState_Shooting),
                typeof(GPBState_Stomp),
                typeof(GPBState_Waiting),
            };

            int index = Random.Range(0, 7);
            NextState = (GPBState)GetComponent(possibleStates[index]);

            // This branch compares against the passed state's type instead of Waiting. After a
            // Waiting pick it redraws on Waiting, and in a recursive call it redraws on the type
            // drawn just before.
            if ((state != null && state.GetType() == possibleStates[index]) || (NextState == null && GetComponents(typeof(GPBState)).Length > 1))
            {
                DecideNextEasyStep(NextState);
                return;
            }
            else
            {
                // Index 4 is the GPBState_Shooting slot in this seven-entry array.
                if (index == 4)
                    NextState.Cast<GPBState_Shooting>().Rate = Random.Range(1.0f, 2.0f);

                return;
            }
        }

    }

    /// <summary>
    /// Uses the same arrays, weights, redraw rules and Rate slots as DecideNextEasyStep and
    /// recurses into itself, so medium draws exactly as easy does.
    /// </summary>
    void DecideNextMediumStep(GPBState state)
    {
        if (!m_owner.OnePlayerInMyLane())
        {
            System.Type[] possibleStates =
            {
                typeof(GPBState_Waiting),
                typeof(GPBState_Stomp),
                typeof(GPBState_StompLeft),
                typeof(GPBState_Stomp),
                typeof(GPBState_StompLeft),
                typeof(GPBState_Waiting),
            };
            int index = Random.Range(0, 6);
            NextState = (GPBState)GetComponent(possibleStates[index]);
            if ((state != null && this.GetType() == possibleStates[index]) || (NextState == null && GetComponents(typeof(GPBState)).Length > 1))
            {
                DecideNextMediumStep(NextState);
                return;
            }
            else
            {
                return;
            }
        }

        if (!m_owner.m_player.IsMine)
        {
            System.Type[] possibleStates =
            {
                typeof(GPBState_Waiting),
                typeof(GPBState_Stomp),
                typeof(GPBState_StompLeft),
                typeof(GPBState_Shooting),
                typeof(GPBState_Stomp),
                typeof(GPBState_Waiting),
            };
            int index = Random.Range(0, 6);
            NextState = (GPBState)GetComponent(possibleStates[index]);
            if ((state != null && this.GetType() == possibleStates[index]) || (NextState == null && GetComponents(typeof(GPBState)).Length > 1))
            {
                DecideNextMediumStep(NextState);
                return;
            }
            else
            {
                if (index == 3)
                    NextState.Cast<GPBState_Shooting>().Rate = Random.Range(1.0f, 2.0f);

                return;
            }
        }

        {
            System.Type[] possibleStates =
            {
                typeof(GPBState_Spawn),
                typeof(GPBState_Waiting),
                typeof(GPBState_Stomp),
                typeof(GPBState_StompLeft),
                typeof(GPBState_Shooting),
                typeof(GPBState_Stomp),
                typeof(GPBState_Waiting),
            };

            int index = Random.Range(0, 7);
            NextState = (GPBState)GetComponent(possibleStates[index]);

            if ((state != null && state.GetType() == possibleStates[index]) || (NextState == null && GetComponents(typeof(GPBState)).Length > 1))
            {
                DecideNextMediumStep(NextState);
                return;
            }
            else
            {
                if (index == 4)
                    NextState.Cast<GPBState_Shooting>().Rate = Random.Range(1.0f, 2.0f);

                return;
            }
        }
    }

    /// <summary>
    /// The first two branches match the other difficulties; for the local player the pool then
    /// depends on whether the player hasHadCollision.
    /// </summary>
    void DecideNextHardStep(GPBState state)
    {
        if (!m_owner.OnePlayerInMyLane())
        {
            System.Type[] possibleStates =
            {
                typeof(GPBState_Waiting),
                typeof(GPBState_Stomp),
                typeof(GPBState_StompLeft),
                typeof(GPBState_Stomp),
                typeof(GPBState_StompLeft),
                typeof(GPBState_Waiting),
            };
            int index = Random.Range(0, 6);
            NextState = (GPBState)GetComponent(possibleStates[index]);
            if ((state != null && this.GetType() == possibleStates[index]) || (NextState == null && GetComponents(typeof(GPBState)).Length > 1))
            {
                DecideNextHardStep(NextState);
                return;
            }
            else
            {
                return;
            }
        }

        if(!m_owner.m_player.IsMine)
        {
            System.Type[] possibleStates =
            {
                typeof(GPBState_Waiting),
                typeof(GPBState_Stomp),
                typeof(GPBState_StompLeft),
                typeof(GPBState_Shooting),
                typeof(GPBState_Stomp),
                typeof(GPBState_Waiting),
            };
            int index = Random.Range(0, 6);
            NextState = (GPBState)GetComponent(possibleStates[index]);
            if ((state != null && this.GetType() == possibleStates[index]) || (NextState == null && GetComponents(typeof(GPBState)).Length > 1))
            {
                DecideNextHardStep(NextState);
                return;
            }
            else
            {
                if(index == 3)
                    NextState.Cast<GPBState_Shooting>().Rate = Random.Range(1.0f,2.0f);

                return;
            }
        }
        else
        {
            // Without a collision the pool is the six-entry one with no Spawn and Shooting at
            // index 3, but repeats are checked against the passed state's type.
            if(!m_owner.m_player.hasHadCollision())
            {
                System.Type[] possibleStates =
                {
                    typeof(GPBState_Waiting),
                    typeof(GPBState_Stomp),
                    typeof(GPBState_StompLeft),
                    typeof(GPBState_Shooting),
                    typeof(GPBState_Stomp),
                    typeof(GPBState_Waiting),
                };
            
                int index = Random.Range(0, 6);
                NextState = (GPBState)GetComponent(possibleStates[index]);
                if ((state != null && state.GetType() == possibleStates[index]) || (NextState == null && GetComponents(typeof(GPBState)).Length > 1))
                {
                    DecideNextHardStep(NextState);
                    return;
                }
                else
                {
                    if(index == 3)
                        NextState.Cast<GPBState_Shooting>().Rate = Random.Range(1.0f,2.0f);
                    
                    return;
                }
            }
            else
            {
                 // After a collision the eight-entry pool adds Spawn and a third Waiting: Waiting
                 // 3/8, Stomp 2/8, and Spawn, StompLeft and Shooting 1/8 each, with Shooting at
                 // index 5.
                 System.Type[] possibleStates =
                {
                    typeof(GPBState_Spawn),
                    typeof(GPBState_Waiting),
                    typeof(GPBState_Waiting),
                    typeof(GPBState_Stomp),
                    typeof(GPBState_StompLeft),
                    typeof(GPBState_Shooting),
                    typeof(GPBState_Stomp),
                    typeof(GPBState_Waiting),
                };
            
                int index = Random.Range(0, 8);
                NextState = (GPBState)GetComponent(possibleStates[index]);
                
                if ((state != null && state.GetType() == possibleStates[index]) || (NextState == null && GetComponents(typeof(GPBState)).Length > 1))
                {
                    DecideNextHardStep(NextState);
                    return;
                }
                else
                {
                    if(index == 5)
                        NextState.Cast<GPBState_Shooting>().Rate = Random.Range(1.0f,2.0f);
                    
                    return;
                }
              
            }
        }

       
    }
	/// <summary>
	/// ElapsedTime is zeroed at each hand-over here, not in InitState, and nothing happens until it
	/// reaches ToWait.
	/// </summary>
	public override void HandleState()
	{
		ElapsedTime += Time.deltaTime;
		if(ElapsedTime >= ToWait)
		{
			// The owner switches to the new state before its InitState runs. If GetComponent
			// returned this same component, that InitState re-runs the draw and overwrites
			// NextState before the checks below.
			m_owner.SetCurrentState(NextState);
			NextState.InitState();
			ElapsedTime = 0.0f;
            TimeCount = 0;
			
			// A Waiting pick keeps the bot waiting, so another draw is made at once with the
			// Waiting state passed in, which redraws a second Waiting pick. STATE_DEATH and
			// unlisted values make no new draw.
			if(NextState.GetType() == typeof(GPBState_Waiting))
			{
				// ElapsedTime was just zeroed, so it becomes minus the old ToWait, and the next
				// wait lasts old plus new. For example, an old 0.8 and a new 0.5 put the next
				// hand-over 1.3 away.
				ElapsedTime -= ToWait;
                TimeCount = 1;
				switch(LastState)
				{
				case GPBDifficultyState.STATE_DEATH:
					break;
				case GPBDifficultyState.STATE_EASY:
					DecideNextEasyStep(NextState);
					break;
				case GPBDifficultyState.STATE_MED:
                    DecideNextMediumStep(NextState);
					break;
				case GPBDifficultyState.STATE_HARD:
                    DecideNextHardStep(NextState);
					break;
				default:
					break;
				}
			}

            // Whichever shooting state NextState now holds gets a new Rate in [1.0, 2.0],
            // replacing any value set during the draw.
            if (NextState.GetType() == typeof(GPBState_Shooting))
            {
                NextState.Cast<GPBState_Shooting>().Rate = Random.Range(1.0f, 2.0f);
            }
            else if (NextState.GetType() == typeof(GPBState_LeftShooting))
            {
                NextState.Cast<GPBState_LeftShooting>().Rate = Random.Range(1.0f, 2.0f);
            }

			// The float overload of Random.Range includes both ends, so each wait lies between 0.4
			// and 1.1.
			ToWait = Random.Range(0.4f, 1.1f);
		}
	}
}
