namespace Pelrevan.SuperAGILIS.CommandInterface
{
	/// <summary>
	/// Direction an arrow button points to.
	/// </summary>
	public enum EArrowDirection
	{
		Left,
		Right,
		Up,
		Down,
	}
}
