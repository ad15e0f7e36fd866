public enum ECharacterStatConstraintType
{
	OnlyAffectedBy,
	NotAffectedBy
}
