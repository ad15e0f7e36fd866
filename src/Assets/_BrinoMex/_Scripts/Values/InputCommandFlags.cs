/// <summary>
/// Bit flags with one bit per input command, so several commands combine with bitwise OR; for
/// example, IC_Fire | IC_Jump is 3.
/// </summary>
public enum InputCommandFlags
{
    IC_Fire         = 1 << 0,        //1
    IC_Jump         = 1 << 1,        //2
    IC_Melee        = 1 << 2,        //4
    IC_ChangeMode   = 1 << 3,        //8
    IC_Run          = 1 << 4,        //16
    IC_CycleLeft    = 1 << 5,        //32
    IC_CycleRight   = 1 << 6,        //64
}
