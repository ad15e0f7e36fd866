// The damage records handed to OnDefeated.
public class DamageRecordsGroup
{
}
