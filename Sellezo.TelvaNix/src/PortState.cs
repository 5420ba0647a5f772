namespace Sellezo.TelvaNix
{
    /// <summary>                                                                
    /// Возможные состояния соедниения с последовательным портом.
    /// </summary>                                                               
    public enum PortState
    {
        /// <summary>
        /// Without explicit values the order fixes each numeric value.
        /// </summary>
        Unknown,
        Opened,
        Closed,
        Arrival,
        Removed,
        RemovedCurrent 
    }
}
