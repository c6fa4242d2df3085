/*
 * Declares an int-backed Alignment enum with explicit values from None (0) to RightBot (4) and
 * MiddleBot (6).
 */
namespace HWRcomponent {

	public enum Alignment:int {
		None = 0,
		LeftTop = 1,
		RightTop = 2,
		LeftBot = 3,
		RightBot = 4,
		MiddleTop = 5,
		MiddleBot = 6
	}
}
