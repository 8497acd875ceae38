namespace PMS
{
    /// <summary>
    /// TCP channel behind IComm. CommIdentification is a Hashtable with "ip" (string), "port" (int) and
    /// "withPing" (bool); CommInterface is the MasterRTU or MasterTCP chosen by PROTOCOL.
    /// </summary>
    class MySocketPort : IComm
    {
        #region IComm Members

        public object CommInterface { get; set; }
        public object CommIdentification { get; set; }
        public bool Use { get; set; }
        public TYPE_COMM TYPE_COMM { get; set; }
        public TYPE_PROTOCOL PROTOCOL { get; set; }
        public int ID { get; set; }
        public bool IsOpen { get; set; }

        public int Retries { get; set; }
        public int WaitToRetryMilliseconds { get; set; }
        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }

        public bool OpenComm()
        {
            throw new System.NotImplementedException();
        }

        public void CloseComm()
        {
            throw new System.NotImplementedException();
        }

        public bool Restart()
        {
            throw new System.NotImplementedException();
        }

        public void SetEnable(bool status)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }
}
