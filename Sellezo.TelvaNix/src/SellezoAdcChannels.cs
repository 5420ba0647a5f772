namespace Sellezo.TelvaNix
{
    using System;

    /// <summary>
    /// ADC channels of an I/O sample's analog mask: bit i is ADC channel i.
    /// </summary>
    [Flags]
    public enum SellezoAdcChannels : byte
    {
        Ad0 = 0x01,

        Ad1 = 0x02,

        Ad7 = 0x80,
    }
}
