namespace Lorvolin.GMProgrammer.GMVersionUp
{
    /// <summary>
    /// The outcome of a command to the controller: Result, the value the controller answered and
    /// the message to show.
    /// </summary>
    internal class ExcuteCommandResult
    {
        public bool Result { get; set; }

        public uint ResultUint { get; set; }

        public string Message { get; set; }
    }
}
