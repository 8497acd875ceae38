using System;

namespace PMS
{
    /// <summary>
    /// A controller's configuration could not be read: the reply to a block read is missing or
    /// shorter than the block. The configuration screens catch it in their Load and lock the form.
    /// </summary>
    [Serializable]
    public class OnErrorReadConfiguration : Exception
    {
        public OnErrorReadConfiguration(string message)
            : base(message)
        {
        }
    }
}
