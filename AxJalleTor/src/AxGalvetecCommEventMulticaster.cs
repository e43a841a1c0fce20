/*
 * Receives event calls from the hosted control through the COM events interface and forwards each
 * one as a Receiving event on the parent AxGalvetecComm, packing the two counts into a
 * _DGalvetecCommEvents_ReceivingEvent. ClassInterface None means no class interface is generated,
 * so COM reaches this object only through the interface it implements.
 */
namespace AxJalleTor
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// AxGalvetecCommEventMulticaster.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxGalvetecCommEventMulticaster : JalleTor._DGalvetecCommEvents
    {
        
        private AxGalvetecComm parent;
        
        /// <summary>
        /// AxGalvetecCommEventMulticaster.
        /// </summary>
        /// <param name="parent">AxGalvetecComm</param>
        public AxGalvetecCommEventMulticaster(AxGalvetecComm parent)
        {
            this.parent = parent;
        }
        
        /// <summary>
        /// Receiving.
        /// </summary>
        /// <param name="nReceived">int</param>
        /// <param name="nTotal">int</param>
        public virtual void Receiving(int nReceived, int nTotal)
        {
            _DGalvetecCommEvents_ReceivingEvent e = new _DGalvetecCommEvents_ReceivingEvent(nReceived, nTotal);
            // The parent control, not this sink, is passed as sender.
            this.parent.RaiseOnReceiving(parent, e);
        }
    }
}
