/*
 * Event data for a wizard's show-step event; it carries no values beyond those of EventArgs.
 */
using System;

namespace BririMex.DeskTop.UIControls.Wizards
{
	public class ShowStepEventArgs : EventArgs
	{
	}
}
