namespace Sellezo.TelvaNix
{
    using System;

    /// <summary>                                                                
    /// Отслеживает соответствующее временное завершение (по истечении                      
    /// указанного интервала времени).
    /// </summary>                                                               
    public interface ISpan
    {
        /// <summary>
        /// Интервал, используемый при подсчёте количества временных меток
        /// (интервалов контроля).
        /// </summary>
        TimeSpan Interval { get; }

        /// <summary>
        /// Первая временная метка.
        /// </summary>
        DateTime FirstStamp { get; }

        /// <summary>
        /// Последняя временная метка.
        /// </summary>
        DateTime LastStamp { get; }
        
        /// <summary>
        /// Количество пропущенных интервалов (общее количество временных меток).
        /// </summary>
        int TotalStamps { get; }

        /// <summary>
        /// Обновляет последнюю временную метку и подсчитывает количество пропущенных интервалов
        /// (общее количество временных меток), если таковые имелись.
        /// </summary>
        void UpdateStamp();
    }
}
