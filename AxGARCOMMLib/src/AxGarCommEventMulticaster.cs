/*
 * Forwards each callback of the COM event interface to the owning AxGarComm. Each method packs its
 * arguments into the matching event object and calls the parent's raise method, with the parent as
 * sender so that handlers see the control rather than this forwarder.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace AxGARCOMMLib
{
	/// <summary>
	/// With ClassInterfaceType.None, COM sees only the implemented event interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxGarCommEventMulticaster : GARCOMMLib._DGarCommEvents
	{
		
		/// <summary>
		/// Set once in the constructor; if it is null, every callback throws
		/// NullReferenceException.
		/// </summary>
		AxGarComm parent;
		
		public AxGarCommEventMulticaster(AxGarComm parent)
		{
			this.parent = parent;
		}

		public virtual void Receiving(int nReceived, int nTotal)
		{
			AxGARCOMMLib._DGarCommEvents_ReceivingEvent e = new AxGARCOMMLib._DGarCommEvents_ReceivingEvent(nReceived, nTotal);
			parent.RaiseOnReceiving(parent, e);
		}

		public virtual void NMEAReceived(short valid, double lat, double lon, double alt, int t, double vel, short dir)
		{
			AxGARCOMMLib._DGarCommEvents_NMEAReceivedEvent e = new AxGARCOMMLib._DGarCommEvents_NMEAReceivedEvent(valid, lat, lon, alt, t, vel, dir);
			parent.RaiseOnNMEAReceived(parent, e);
		}

		public virtual void ChangeTransferSpeed(int newSpeed)
		{
			AxGARCOMMLib._DGarCommEvents_ChangeTransferSpeedEvent e = new AxGARCOMMLib._DGarCommEvents_ChangeTransferSpeedEvent(newSpeed);
			parent.RaiseOnChangeTransferSpeed(parent, e);
		}
	}
}
