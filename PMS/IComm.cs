namespace PMS
{
    /// <summary>
    /// Интерфейс взаимодействия обьектов с класом коммуникации
    /// </summary>
    public interface IComm
    {
        /// <summary>
        /// Идентификатор
        /// </summary>
        int ID { get; set; }

        /// <summary>
        /// Использовать или неиспользовать объект
        /// </summary>
        bool Use { get; set; }

        /// <summary>
        /// Kind of communication channel this object represents, given as a TYPE_COMM value.
        /// </summary>
        TYPE_COMM TYPE_COMM { get; set; }

        /// <summary>
        /// Protocol used over the channel, given as a TYPE_PROTOCOL value; it is set separately
        /// from TYPE_COMM.
        /// </summary>
        TYPE_PROTOCOL PROTOCOL { get; set; }

        /// <summary>
        /// Интерфейс COM объекта
        /// </summary>
        object CommInterface { get; set; }

        /// <summary>
        /// Идентификатор COM объекта
        /// </summary>
        object CommIdentification { get; set; }

        /// <summary>
        /// Статус COM порта. Открыт / Закрыт
        /// </summary>
        bool IsOpen { get; set; }

        /// <summary>
        /// Открыть коммуникационый порт
        /// </summary>
        /// <returns></returns>
        bool OpenComm();

        /// <summary>
        /// Закрыть коммуникационный порт
        /// </summary>
        void CloseComm();

        /// <summary>
        /// Рестарт коммуникационного порта
        /// </summary>
        /// <returns></returns>
        bool Restart();

        /// <summary>
        /// Включить отключить коммуникационый порт
        /// </summary>
        /// <param name="status"></param>
        void SetEnable(bool status);

        /// <summary>
        /// Retry settings for port operations. Each implementation decides how a zero or negative
        /// value is treated.
        /// </summary>
        int Retries{ get; set;}
        int WaitToRetryMilliseconds { get; set; }
        /// <summary>
        /// Read and write timeouts are separate, so one can be changed without affecting the other.
        /// </summary>
        int ReadTimeout { get; set; }
        int WriteTimeout { get; set; }
        
    }

}
