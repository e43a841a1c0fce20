/*
 * Carries the speed from a ChangeTransferSpeed callback to handlers of the delegate declared
 * below.
 */
using System.Windows.Forms;

namespace AxGARCOMMLib
{
	public class _DGarCommEvents_ChangeTransferSpeedEvent
	{
		public int newSpeed;

		public _DGarCommEvents_ChangeTransferSpeedEvent(int newSpeed)
		{
			
			this.newSpeed		= newSpeed;		
    		
		}
	}
		
	public delegate void _DGarCommEvents_ChangeTransferSpeedEventHandler(object sender, AxGARCOMMLib._DGarCommEvents_ChangeTransferSpeedEvent e);
}
