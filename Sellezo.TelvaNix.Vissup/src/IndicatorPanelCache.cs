/*
 * Tracks the newest link quality (LQI) and signal strength (RSSI) readings for one device,
 * together with running sums and a sample count from which the averages are derived. Each Update
 * first checks whether either sum is close to its limit, and if so raises CounterOverflow and
 * starts over from zero. It then raises IeeeAddressChanged when a nonzero stored address differs
 * from the incoming one, and adds the sample. Clear zeroes everything, address included.
 */
using System;

namespace Sellezo.TelvaNix.Vissup
{
    internal delegate void StatisticsClearedEventHandler();

    internal class IndicatorPanelCache
    {
        public event StatisticsClearedEventHandler IeeeAddressChanged;
        public event StatisticsClearedEventHandler CounterOverflow;

        private ulong _ie;
        private UInt16 _na;
        private byte _lqi;
        private int _rssi;
        private uint _count;
        private uint _sumLqi;
        private int _sumRssi;

        public ulong IeeeAddress
        {
            get { return this._ie; }
        }

        public UInt16 NetAddress
        {
            get { return this._na; }
        }

        public byte Lqi
        {
            get { return this._lqi; }
        }

        public int Rssi
        {
            get { return this._rssi; }
        }

        public uint Count
        {
            get { return this._count; }
        }

        public byte AvrgLqi
        {
            // Zero while Count is zero, after Clear and before the first Update.
            get { return this._count == 0 ? (byte)0 : (byte)(this._sumLqi / this._count); }
        }

        public int  AvrgRssi
        {
            // The uint count converts the int sum to long before dividing, so a negative sum stays
            // negative: -300 / 3 gives -100. Zero while Count is zero.
            get { return _count == 0 ? 0 : (int)(this._sumRssi/ _count); }
        }

        public void Clear()
        {
            this.Reset(0, 0);
        }

        public void Update(ulong ie, UInt16 na, byte lqi, int rssi)
        {
            // The sums are checked before the sample is added, leaving room for 255 more in each.
            // A byte LQI never adds more than 255.
            if (this._sumLqi > UInt32.MaxValue - 255 
                || this._sumRssi < Int32.MinValue + 255)
            {
                if (this.CounterOverflow != null)
                    this.CounterOverflow.Invoke();

                // The new address is stored here, so the comparison below sees no change and this
                // sample raises no IeeeAddressChanged.
                this.Reset(ie, na);
            }

            if (this._ie != ie)
            {
                // An address stored as zero raises no event, so the first sample after Clear is
                // silent. The sums and count are not reset on a change.
                if (this._ie != 0 && this.IeeeAddressChanged != null)
                    this.IeeeAddressChanged.Invoke();

                this._ie = ie;
            }

            this._na = na;
            this._count++;

            this._lqi = lqi;
            this._sumLqi += lqi;

            this._rssi = rssi;
            this._sumRssi += rssi;
        }

        private void Reset(ulong ie, UInt16 na)
        {
            this._ie = ie;
            this._na = na;
            this._count = 0;
            this._lqi = 0;
            this._sumLqi = 0;
            this._rssi = 0;
            this._sumRssi = 0;
        }
    }
}
