/*
 * Defines the two close settings, Ask and AlwaysAllow, in the wizards namespace.
 */
namespace BririMex.DeskTop.UIControls.Wizards
{
	public enum AllowClose
	{
		Ask,
		AlwaysAllow
	};
}
