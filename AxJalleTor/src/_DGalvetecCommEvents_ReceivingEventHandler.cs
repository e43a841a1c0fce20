namespace AxJalleTor
{
    /// <summary>
    /// Receiving.
    /// </summary>
    /// <param name="sender">Object that fires the event</param>
    /// <param name="e">Event arguments</param>
    public delegate void _DGalvetecCommEvents_ReceivingEventHandler(object sender, _DGalvetecCommEvents_ReceivingEvent e);
}
