/*
 * GPB states in the Network namespace, from WAITING through stomps, shooting and minibot spawning
 * to DEATH.
 */
namespace Network
{
public enum GPBState
{
    WAITING,
    STOMP_LEFT,
    STOMP_RIGHT,
    CHASE,
    SHOOTING,
    SHOOTINGLEFT,
    SPAWNING_MINIBOTS,
    DEATH
}
}
