/*
 * Parses the payload of a Sellezo data frame as an IO sample, using the addresses and header
 * already decoded by TimtRxFrameSellezoData.
 */
using System.Text;

namespace Sellezo.TelvaNix 
{
    /// <summary>
    /// Запрос на информацию о состоянии ввода/вывода.
    /// </summary>
    public class TimtRxFrameIoSample : TimtRxFrameSellezoData
    {
        /// <summary>
        /// Equals the base class's AFDATA_INDEX, so the sample is parsed from where the AF data
        /// starts.
        /// </summary>
        private const int IOSAMPLE_INDEX = 21;

        public TimtRxFrameIoSample(byte[] data)
            : base(data)
        {
            // The source event is the cluster id minus 256; for example, cluster 258 gives event
            // value 2.
            IoSampleSourceEvent isse = (IoSampleSourceEvent)(RxHeader.ClusterId - 256);
            IoSample = new TelvaNixIoSample(IeeeAddress, NetworkAddress, isse, FrameBuffer, IOSAMPLE_INDEX);
        }
        public TelvaNixIoSample IoSample { get; private set; }

        /// <summary>
        ///  Возвращает строку, которая 
        ///  представляет текущее состояние тикета TimtRxFrameIoSample.
        /// </summary>
        public override string ToString()
        {
            if (FrameBuffer == null)
                return base.ToString();

            StringBuilder sb = new StringBuilder();

            sb.AppendLine(base.ToString());
            sb.AppendLine("IoSample       -------------------------");
            sb.Append(IoSample.ToString());

            return sb.ToString();
        }
    }
}
