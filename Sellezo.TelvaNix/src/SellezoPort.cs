/*
 * Wraps a serial port that exchanges Timt frames with an attached device. Open starts event-driven
 * reading, plus a polling thread under Mono, Send writes a frame's bytes, and Close or Dispose
 * shut the port. Bytes from either read path go through ReadReceived, which appends them to a
 * fixed receive buffer. FrameSplitter then cuts complete, checksum-valid frames out of that
 * buffer, and RaiseFrameReceived turns each one into a typed frame object for the FrameReceived
 * event. The buffer and its occupancy count persist between reads, so a frame split over several
 * reads is assembled before it is raised.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Threading;

namespace Sellezo.TelvaNix
{
    /// <summary>
    /// Класс оболочка последовательного порта для нужд Sellezo.TelvaNix.
    /// </summary>
    public class SellezoPort : IDisposable
    {
        #region Поля

        /// <summary>
        /// Capacity of the receive buffer; when buffered plus pending bytes would exceed it,
        /// ReadReceived drops everything buffered and raises BufferClearedBecauseOverflow.
        /// </summary>
        private const int BUFFER_SIZE = 8096;

        /// <summary>
        /// Taken only by the public Dispose, so concurrent Dispose calls run Dispose(bool) one at a
        /// time.
        /// </summary>
        private readonly object _syncDisp = new object();
        /// <summary>
        /// Accumulates received bytes between reads; valid data always starts at index 0 because
        /// FrameSplitter shifts the unconsumed tail down after each frame.
        /// </summary>
        private readonly byte[] _rxBuffer = new byte[BUFFER_SIZE];

        private bool _disposed = false;

        private SerialPort _serialPort;

        /// <summary>
        /// Polling thread used only under Mono; Open starts a new one only when none is alive, and
        /// it ends by itself once the port is no longer open.
        /// </summary>
        private Thread _monoReader;

        /// <summary>
        /// Count of valid bytes at the start of _rxBuffer; FrameSplitter receives it by reference,
        /// so removing a frame or clearing after a bad checksum updates this field directly.
        /// </summary>
        private int _rxBufferOccupancy;

        #endregion

        #region События

        /// <summary>
        /// Вызывается после получения тикета.
        /// </summary>
        public event EventHandler<FrameReceivedEventArgs> FrameReceived;
        /// <summary>
        /// Вызывается после обнаружения коррумпированого тикета.
        /// </summary>
        public event EventHandler<EventArgs> FrameCorrupted;
        /// <summary>
        /// Вызывается при насильственной очистке входного буфера из-за переполнения.
        /// </summary>
        public event EventHandler<EventArgs> BufferClearedBecauseOverflow;
        /// <summary>
        /// Возникает если не получается разобрать IoSample.
        /// </summary>
        public event EventHandler<EventArgs> IoSampleCorrupted;
        #endregion

        #region Конструкторы

        /// <summary>
        /// Создает новый объект класса <see cref="SellezoPort"/>.
        /// </summary>
        public SellezoPort()
        {
            _serialPort = new SerialPort();

            //конфигурируем объект как нам нужно для смартов
            _serialPort.BaudRate = 38400;
            // With RequestToSend handshaking the port uses the RTS and CTS lines for flow control;
            // IsPowerOn reads the same CTS line.
            _serialPort.Handshake = Handshake.RequestToSend;
            // ISO-8859-1 maps each byte to one character, but it only affects the port's
            // string-based calls; this class reads and writes raw byte arrays.
            _serialPort.Encoding = Encoding.GetEncoding("ISO-8859-1");

            // Read and write calls that cannot complete within 500 ms throw TimeoutException.
            _serialPort.ReadTimeout = 500;
            _serialPort.WriteTimeout = 500;

            _serialPort.DtrEnable = true;

            _serialPort.NewLine = "\r\n";
        }

        #endregion

        #region Свойства

        /// <summary>
        /// Получает или задает скорость передачи данных за секунду.
        /// </summary>
        public int BaudRate
        {
            get { return _serialPort.BaudRate; }
            set { _serialPort.BaudRate = value; }
        }
        /// <summary>
        /// Получает значение, показывающее, открыт ли порт связи.
        /// </summary>
        public bool IsOpen
        {
            get { return _serialPort.IsOpen; }
        }
        /// <summary>
        /// Получает значение, показывающее, подано ли питание на wizzbee.
        /// </summary>
        public bool IsPowerOn
        {
            get
            {
                // CtsHolding reads a modem line of the open port, so a closed port is rejected
                // with InvalidOperationException before it is queried.
                if (!_serialPort.IsOpen)
                    throw new InvalidOperationException("Последовательный порт закрыт.");
                return _serialPort.CtsHolding;
            }
        }
        /// <summary>
        /// Получает или задает порт для открытия.
        /// </summary>
        public string PortName
        {
            get { return _serialPort.PortName; }
            set { _serialPort.PortName = value; }
        }
        /// <summary>
        /// Объект шедевр Microsoft, оболочка последовательного порта.
        /// </summary>
        public SerialPort SerialPort
        {
            get { return _serialPort; }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Закрывает текущее соединение sellezo. 
        /// Метод не выбросит исключение, если порт не подключен.
        /// </summary>
        public void Close()
        {
            // Closes only when the configured name appears among the system's current port names,
            // compared ignoring case; if the name is absent or the port is already closed, nothing
            // is done.
            foreach (string port in SerialPort.GetPortNames())
            {
                if (StringComparer.OrdinalIgnoreCase.Equals(_serialPort.PortName, port))
                {
                    if (!_serialPort.IsOpen)
                    {
                        break;
                    }
                    _serialPort.Close();
                    // A new delegate for the same instance method compares equal to the one added
                    // in Open, so this removes that subscription and a later Open does not attach
                    // a second handler. The closed port also ends the Mono polling loop.
                    _serialPort.DataReceived -= new SerialDataReceivedEventHandler(SerialPort_DataReceived);
                    return;
                }
            }
        }
        /// <summary>
        /// Подключает последовательный порт.
        /// </summary>
        public void Open()
        {
            // An already open port is left as is, so a second Open neither resets the buffer nor
            // subscribes the handler twice.
            if (!_serialPort.IsOpen)
            {
                _serialPort.Open();
                // Stale bytes in the driver buffers and in _rxBuffer are dropped before the
                // handler is attached, so parsing starts from fresh data.
                _serialPort.DiscardInBuffer();
                _serialPort.DiscardOutBuffer();
                _rxBufferOccupancy = 0;                
                _serialPort.DataReceived += new SerialDataReceivedEventHandler(SerialPort_DataReceived);
                // Mono's SerialPort never raises DataReceived: a loop reads what arrives instead.
                if (Type.GetType("Mono.Runtime") != null && (_monoReader == null || !_monoReader.IsAlive))
                {
                    // A background thread does not keep the process alive; it polls in
                    // ReadWhileOpen until the port closes.
                    _monoReader = new Thread(ReadWhileOpen) { IsBackground = true };
                    _monoReader.Start();
                }
            }
        }
        /// <summary>
        /// Отправляет в устройство Timt тикет.
        /// </summary>
        public void Send(TimtFrame frame)
        {
            // Writes the whole frame buffer in one call; with the 500 ms write timeout set in the
            // constructor, a stalled write throws TimeoutException.
            _serialPort.Write(frame.FrameBuffer, 0, frame.FrameBuffer.Length);
        }
        /// <summary>
        /// Runs on the thread SerialPort uses for its events, so ReadReceived, frame parsing and
        /// the handlers of every event raised from it run there too.
        /// </summary>
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Only Chars notifications lead to a read; an end-of-file notification brings no data
            // to collect.
            if (e.EventType != SerialData.Chars)
            {
                return;
            }
            ReadReceived();
        }
        private void ReadWhileOpen()
        {
            // Polls every 10 ms while the port is open; after Close the loop, and the thread with
            // it, ends.
            while (_serialPort.IsOpen)
            {
                // An exception is swallowed only if the port is already closed, as when Close runs
                // during a read; any other exception propagates out of the thread.
                try
                {
                    if (_serialPort.BytesToRead > 0)
                    {
                        ReadReceived();
                    }
                }
                catch (Exception) when (!_serialPort.IsOpen)
                {
                }
                Thread.Sleep(10);
            }
        }
        private void ReadReceived()
        {
            // Example: with 8000 bytes buffered and 200 pending, 8200 exceeds 8096, so the
            // buffered bytes are dropped and the 200 new ones are read at index 0.
            int n = _serialPort.BytesToRead;
            if (n + _rxBufferOccupancy > BUFFER_SIZE)
            {
                _rxBufferOccupancy = 0;
                if (BufferClearedBecauseOverflow != null)
                    BufferClearedBecauseOverflow(this, new EventArgs());
            }
            // Reads the count checked above, and no more than the buffer holds; the rest waits.
            n = _serialPort.Read(_rxBuffer, _rxBufferOccupancy, Math.Min(n, BUFFER_SIZE - _rxBufferOccupancy));
            // Read may return fewer bytes than requested, so occupancy grows by the count actually
            // read.
            _rxBufferOccupancy += n;
            // An incomplete frame left after splitting stays in the buffer for a later read to
            // complete.
            FrameSplitter(_rxBuffer, ref _rxBufferOccupancy);
        }
        /// <summary>
        /// Finds the first start delimiter, returns if its header or body is not yet fully
        /// buffered, and otherwise removes that frame plus any bytes before it, then recurses on
        /// the rest. Bytes before a delimiter, or with no delimiter at all, stay until a frame is
        /// cut after them or the buffer is cleared.
        /// </summary>
        private void FrameSplitter(byte[] buffer, ref int bufferOccupancy)
        {
            for (int i = 0; i < bufferOccupancy; i++)
            {
                if (buffer[i] == TimtFrame.StartDelimiter)
                {
                    // Too few bytes to read the length field yet; returning keeps the buffer so
                    // the next read can complete it.
                    if (bufferOccupancy < i + TimtFrame.MetaLength)
                    {
                        return;
                    }
                    
                    // The byte after the delimiter is the payload length; the full frame adds
                    // MetaLength bytes of framing to it.
                    int fullLen = buffer[i + 1] + TimtFrame.MetaLength;
                    if (i + fullLen > bufferOccupancy)
                    {
                        return;
                    }
                    
                    byte[] frameBytes = new byte[fullLen];
                    Array.Copy(buffer, i, frameBytes, 0, fullLen);
                    if (TimtFrame.VerifyChecksum(frameBytes))
                    {
                        RaiseFrameReceived(frameBytes);
                        // Example: a delimiter at index 2 and a 15-byte frame consume 17 bytes;
                        // with 30 buffered, 13 remain and are moved to index 0.
                        int headerAndFrame = i + fullLen;
                        bufferOccupancy -= headerAndFrame;
                        // Zero means the frame ended exactly at the buffer end, so there is
                        // nothing to shift or rescan.
                        if (bufferOccupancy <= 0)
                        {
                            return;
                        }
                        for (int j = 0; j < bufferOccupancy; j++)
                        {
                            buffer[j] = buffer[j + headerAndFrame];
                        }
                        // Each recursion level consumes one frame; the return stops this level's
                        // loop, whose index no longer matches the shifted buffer.
                        FrameSplitter(buffer, ref bufferOccupancy);
                        return;
                    }
                    else
                    {
                        if (FrameCorrupted != null)
                        {
                            FrameCorrupted(this, new EventArgs());
                        }
                        // On a bad checksum everything buffered, here and in the driver, is
                        // discarded. Because bufferOccupancy aliases _rxBufferOccupancy, setting
                        // it to zero also ends the scanning loop.
                        _serialPort.DiscardInBuffer();
                        _rxBufferOccupancy = 0;
                    }
                }
            }
        }
        private void RaiseFrameReceived(byte[] frameBytes)
        {
            TimtFrame frame = null;

            // The command type chooses between synchronous responses and other frames, then the
            // command id picks the concrete frame class; unknown ids fall back to
            // TimtRxFrameSrspTicket or the plain TimtFrame.
            TimtCodes code = TimtFrame.GetCommandId(frameBytes);
            TimtCodeTypes type = TimtFrame.GetCommandType(frameBytes);

            if (type == TimtCodeTypes.SRES)
            {
                switch (code)
                {
                    case TimtCodes.SYS_OSAL_NV_READ_SRSP: frame = new TimtRxFrameNvRead(frameBytes); break;
                    case TimtCodes.SYS_PING_SRSP: frame = new TimtRxFramePingRsp(frameBytes); break;
                    case TimtCodes.UTIL_GET_DEVICE_INFO_SRSP: frame = new TimtRxFrameDevInfo(frameBytes); break;
                    default: frame = new TimtRxFrameSrspTicket(frameBytes); break;
                }
            }
            else
            {
                switch (code)
                {
                    case TimtCodes.SYS_RESET_IND: frame = new TimtRxFrameResetInd(frameBytes); break;
                    case TimtCodes.ZDO_END_DEVICE_ANNCE_IND: frame = new TimtRxFrameDevAnnounce(frameBytes); break;
                    case TimtCodes.ZDO_IEEE_ADDR_RSP: frame = new TimtRxFrameIeeeRsp(frameBytes); break;
                    case TimtCodes.AF_DATA_CONFIRM: frame = new TimtRxFrameAfDataConfirm(frameBytes); break;
                    case TimtCodes.SellezoDataFrameReceived:
                        // Sellezo data frames are dispatched again on the cluster id carried in
                        // their payload.
                        SellezoClusterIds clusterId = TimtFrame.GetClusterId(frameBytes);
                        switch (clusterId)
                        {
                            case SellezoClusterIds.SamplingAuto:
                            case SellezoClusterIds.SamplingByButton:
                            case SellezoClusterIds.SamplingByRequest:
                                // An IO sample too short to parse throws IndexOutOfRangeException;
                                // it is reported through IoSampleCorrupted and frame stays null,
                                // so no FrameReceived is raised for it. Exceptions from other
                                // frame constructors are not caught here.
                                try
                                {
                                    frame = new TimtRxFrameIoSample(frameBytes);
                                }
                                catch (IndexOutOfRangeException)
                                {
                                    if (IoSampleCorrupted != null)
                                    {
                                        IoSampleCorrupted(this, new EventArgs());
                                    }
                                }
                                break;
                            case SellezoClusterIds.FwRevisionDateGet:
                                frame = new TimtRxFrameRevisionDate(frameBytes);
                                break;
                            default:
                                frame = new TimtRxFrameSellezoData(frameBytes); break;
                        }
                        break;
                    case TimtCodes.ZDO_MGMT_LQI_RSP: frame = new TimtRxFrameLqiRsp(frameBytes); break;
                    case TimtCodes.ZDO_MGMT_NWK_DISC_RSP: frame = new TimtRxFrameNwkDiscRsp(frameBytes); break;
                    case TimtCodes.ZDO_MGMT_PERMIT_JOIN_RSP: frame = new TimtRxFramePermitJoinRsp(frameBytes); break;
                    case TimtCodes.ZDO_MGMT_RTG_RSP: frame = new TimtRxFrameRtgRsp(frameBytes); break;
                    case TimtCodes.ZDO_STATE_CHANGE_IND: frame = new TimtRxFrameZdoStateChange(frameBytes); break;
                    default: frame = new TimtFrame(frameBytes); break;
                }
            }
            // frame is null only after a corrupted IO sample.
            if (FrameReceived != null && frame != null)
                FrameReceived(this, new FrameReceivedEventArgs(frame));
        }

        #endregion

        #region Реализация IDisposable

        /// <summary>
        /// Освобождает все ресурсы занятые объектом <see cref="SellezoPort"/>.
        /// </summary>
        public void Dispose()
        {
            // The lock keeps another Dispose from interleaving between the check and the set of
            // _disposed; repeat calls find it set and do nothing.
            lock (_syncDisp)
            {
                Dispose(true);
            }
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Освобождаем управляемые ресурсы
                    if (_serialPort != null)
                    {
                        // Close runs first, so the handler is removed when the port's name is
                        // still listed; the port is disposed either way.
                        Close();
                        _serialPort.Dispose();
                    }
                }
                _disposed = true;
            }
        }

        #endregion
    }
}
