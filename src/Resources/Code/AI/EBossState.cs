/// <summary>
/// An enum declaring no named values; its default is the unnamed zero.
/// </summary>
public enum EBossState
{
}
