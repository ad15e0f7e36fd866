/*
 * Contract for switching between states A and B, or interpolating between them by t.
 */
namespace HardcodedHudUtilities
{
	internal interface IChangeAble
	{
		void SetA();
		void SetB();
		void Lerp(float t);
	}
}
