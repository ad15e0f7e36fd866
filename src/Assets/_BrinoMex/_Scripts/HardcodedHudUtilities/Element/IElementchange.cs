/*
 * Describes a change from one value to another at an index of an array.
 */
namespace HardcodedHudUtilities
{
	internal interface IElementchange<T>
	{
		T from { get; set; }
		T to { get; set; }
		int index { get; set; }
		T[] targetArray { set; }
	}
}
