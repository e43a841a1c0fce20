/*
 * Holds the seven arguments of one NMEAReceived callback as public fields, copied unchanged, and
 * declares the delegate its handlers use.
 */
using System.Windows.Forms;

namespace AxGARCOMMLib
{
	public class _DGarCommEvents_NMEAReceivedEvent
	{

		public short valid;
			
		public double lat;
			
		public double lon;
			
		public double alt;
			
		public int t;
			
		public double vel;
			
		public short dir;

		/// <summary>
		/// The parameter order must match the multicaster's call, because swapping the adjacent
		/// doubles would compile but silently mix up the values.
		/// </summary>
		public _DGarCommEvents_NMEAReceivedEvent(short valid, double lat, double lon, double alt, int t, double vel, short dir)
		{
    		
			this.valid		= valid;		
    		
			this.lat		= lat;		
    		
			this.lon		= lon;		
    		
			this.alt		= alt;		
    		
			this.t		= t;		
    		
			this.vel		= vel;		
    		
			this.dir		= dir;		
    		
		}
	}
	public delegate void _DGarCommEvents_NMEAReceivedEventHandler(object sender, AxGARCOMMLib._DGarCommEvents_NMEAReceivedEvent e);
}
