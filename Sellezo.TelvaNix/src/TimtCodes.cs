namespace Sellezo.TelvaNix
{
    /// <summary>                                                                
    /// Идентификаторы команд, представленных в простом интерфейсе взаимодействия программ прикладного уровня.
    /// </summary>                                                               
    public enum TimtCodes : ushort
    {
        /// <summary>
        /// Неизвестная команда.
        /// </summary>
        Unknown = 0x0000,

        /// <summary>                                                                
        /// Запрос / SRSP команда запроса передачи данных.                  
        /// </summary>
        AF_DATA_REQUEST = 0x2401,

        /// <summary>                                                                
        /// AREQ / SREQ команда ответа на запрос передачи данных.                         
        /// </summary>
        AF_DATA_SRSP = 0x6401,

        /// <summary>                                                                
        /// AREQ команда подтверждения передачи данных.                          
        /// </summary>
        AF_DATA_CONFIRM = 0x4480,

        /// <summary>
        /// Внутренняя командf передачи данных.
        /// </summary>
        SellezoDataFrameReceived = 0x4881,
        
        /// <summary>
        /// SREQ / SRSP команда чтения данных из энергонезависимой памяти Ti CC2530.
        /// </summary>
        SYS_OSAL_NV_READ = 0x2108,

        /// <summary>
        /// AREQ / SREQ команда ответа чтения данных из энергонезависимой памяти Ti CC2530.
        /// </summary>
        SYS_OSAL_NV_READ_SRSP = 0x6108,

        /// <summary>
        /// SREQ / SRSP команда записи данных в энергонезависимую память Ti CC2530.
        /// </summary>
        SYS_OSAL_NV_WRITE = 0x2109,

        /// <summary>
        /// SREQ / SRSP команда ответа записи данных в энергонезависимую память Ti CC2530.
        /// </summary>
        SYS_OSAL_NV_WRITE_SRSP = 0x6109,

        /// <summary>
        /// SREQ / SRSP команда проверки соединения.
        /// </summary>
        SYS_PING = 0x2101,

        /// <summary>
        /// SREQ / SRSP команда ответа проверки соединения.
        /// </summary>
        SYS_PING_SRSP = 0x6101,

        /// <summary>                                                                
        /// AREQ команда сигнализирует о сбросе Ti CC2530.                          
        /// </summary>
        SYS_RESET_IND = 0x4180,

        /// <summary>                                                                
        /// SREQ / SRSP команда возвращает краткую информацию о коммуникационном 
        /// интерфейсе и программном обеспечении Ti CC2530.                 
        /// </summary>
        SYS_VERSION = 0x2102,

        /// <summary>
        /// SREQ команда возвращает определённую информацию об устройстве.
        /// </summary>
        UTIL_GET_DEVICE_INFO = 0x2700,

        /// <summary>
        /// SREQ SRSP команда ответа с полным отчетом об устройстве (MAC address,
        /// Alive show, Unmut-ready indication, current state indication, short
        /// NWK address information, etc.)
        /// </summary>
        UTIL_GET_DEVICE_INFO_SRSP = 0x6700,

        /// <summary>
        /// AREQ команда сигнализирует о присоединении конечного устройства к сети.
        /// </summary>
        ZDO_END_DEVICE_ANNCE_IND =  0x45c1,

        /// <summary>
        /// SREQ / SRSP команда запроса IEEE-адреса, сетевого адреса и списка ассоциированных устройств.
        /// </summary>
        ZDO_IEEE_ADDR_REQ = 0x2501,

        /// <summary>
        /// SREQ / SRSP команда ответа запроса IEEE-адреса, сетевого адреса и списка ассоциированных устройств.
        /// </summary>
        ZDO_IEEE_ADDR_SRSP = 0x6501,

        /// <summary>
        /// AREQ команда сигнализирует о IEEE-адресе, сетевого адреса и списке ассоциированных устройств.
        /// </summary>
        ZDO_IEEE_ADDR_RSP = 0x4581,

        /// <summary>
        /// SREQ / SRSP команда запроса списка соседних устройств.
        /// </summary>
        ZDO_MGMT_LQI_REQ = 0x2531,

        /// <summary>
        /// SREQ / SRSP ответ, сигнализирующий об обработке команды запроса списка соседних устройств.
        /// </summary>
        ZDO_MGMT_LQI_SRSP = 0x6531,

        /// <summary>
        /// AREQ команда ответа о списке соседних устройств.
        /// </summary>
        ZDO_MGMT_LQI_RSP = 0x45b1,

        /// <summary>                                                                
        /// ZDO_MGMT_NWK_DISC_REQ:                                                
        /// SREQ / SRSP команда запроса обнаружения сетевых устройств.
        /// </summary>                                                               
        ZDO_MGMT_NWK_DISC_REQ = 0x2530,

        /// <summary>                                                                
        /// ZDO_MGMT_NWK_DISC_REQ_SRSP:                                                 
        /// SREQ / SRSP ответ, сигнализирующий о успешной обработке команды запроса обнаружения сетевых устройств.
        /// </summary>                                                               
        ZDO_MGMT_NWK_DISC_REQ_SRSP = 0x6530,

        /// <summary>
        /// AREQ команда ответа о результатах обнаружения сетевых устройств.
        /// </summary>
        ZDO_MGMT_NWK_DISC_RSP = 0x45b0,

        /// <summary>
        /// SREQ / SRSP команда запроса разрешения на  присоединение к сетевым устройствам в допустимом диапазоне.
        /// </summary>
        ZDO_MGMT_PERMIT_JOIN_REQ = 0x2536,

        /// <summary>
        /// SREQ / SRSP ответ, сигнализирующий об обработке команды запроса разрешения на присоединение к сетевым устройствам в допустимом диапазоне.
        /// </summary>
        ZDO_MGMT_PERMIT_JOIN_SRSP = 0x6536,

        /// <summary>
        /// AREQ  команда ответа о результатах запроса на разрешении присоединения к сетевым устройствам в допустимом диапазоне.
        /// </summary>
        ZDO_MGMT_PERMIT_JOIN_RSP = 0x45b6,

        /// <summary>                                                                
        /// ZDO_MGMT_RTG_REQ:                                                
        /// SREQ / SRSP команда запроса прокладки маршрута.
        /// </summary>                                                               
        ZDO_MGMT_RTG_REQ = 0x2532,

        /// <summary>                                                                
        /// SRSP_ZDO_MGMT_RTG:                                                 
        /// SREQ / SRSP ответ, сигнализирующий о успешной обработке команды запроса прокладки маршрута.
        /// </summary>                                                               
        SRSP_ZDO_MGMT_RTG = 0x6532,

        /// <summary>
        /// AREQ команда ответа о результатах запроса прокладки маршрута.
        /// </summary>
        ZDO_MGMT_RTG_RSP = 0x45b2,

        /// <summary>                                                                
        /// AREQ  команда сигнализирует об изменениях состояния Ti CC2530.                  
        /// </summary>                                                               
        ZDO_STATE_CHANGE_IND = 0x45c0,
    }
}
