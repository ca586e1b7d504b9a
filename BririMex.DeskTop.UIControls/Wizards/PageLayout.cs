/*
 * Defines three layout values for wizard pages: InteriorPage, ExteriorPage and None.
 */
namespace BririMex.DeskTop.UIControls.Wizards
{
	public enum PageLayout
	{
		InteriorPage,
		ExteriorPage,
		None
	};
}
