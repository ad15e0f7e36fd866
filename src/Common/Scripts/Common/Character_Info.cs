namespace Character_Info
{
}
