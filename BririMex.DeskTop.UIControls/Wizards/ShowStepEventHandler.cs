/*
 * Declares the handler signature that receives a sender and a ShowStepEventArgs.
 */
using System.Windows.Forms;

namespace BririMex.DeskTop.UIControls.Wizards
{
	public delegate void ShowStepEventHandler(object sender, ShowStepEventArgs e);
}
