namespace AxJalleTor
{
    /// <summary>
    /// Receiving Event.
    /// </summary>
    public class _DGalvetecCommEvents_ReceivingEvent
    {
        
        /// <summary>
        /// nReceived.
        /// </summary>
        public int nReceived;
        
        /// <summary>
        /// nTotal.
        /// </summary>
        public int nTotal;
        
        /// <summary>
        /// _DGalvetecCommEvents_ReceivingEvent.
        /// </summary>
        /// <param name="nReceived">nReceived</param>
        /// <param name="nTotal">nTotal</param>
        public _DGalvetecCommEvents_ReceivingEvent(int nReceived, int nTotal)
        {
            // Plain public fields, so handlers can change them; the values come straight from the
            // control with no range check.
            this.nReceived = nReceived;
            this.nTotal = nTotal;
        }
    }
}
