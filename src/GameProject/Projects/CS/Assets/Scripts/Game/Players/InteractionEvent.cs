// An action a trigger, a team or a spawner carries out when it fires.
[System.Serializable]
public class InteractionEvent
{
}
