/*
 * Packages the two counts from a Receiving callback for handlers. The values pass through
 * unchecked, so a handler that divides by nTotal must guard against zero.
 */
using System.Windows.Forms;

namespace AxGARCOMMLib
{
	public class _DGarCommEvents_ReceivingEvent
	{

		public int nReceived;
			
		public int nTotal;

		public _DGarCommEvents_ReceivingEvent(int nReceived, int nTotal)
		{
    		
			this.nReceived		= nReceived;		
    		
			this.nTotal		= nTotal;		
    		
		}
	}

	public delegate void _DGarCommEvents_ReceivingEventHandler(object sender, AxGARCOMMLib._DGarCommEvents_ReceivingEvent e);
}
