/// <summary>
/// Four values numbered 0 to 3: Jupiter, Galatea, Unknown, then Max.
/// </summary>
public enum EPlayerType { Jupiter, Galatea, Unknown, Max }
