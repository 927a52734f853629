namespace ElneVio.Models
{
    /// <summary>
    /// The server's answer to a change request. State 1 is done, 0 failed, 2 depends on the
    /// request; ResponseString keeps the raw text for the "Tanımlanamayan Response" messages.
    /// </summary>
    public class Response
    {
        public int State { get; set; }
        public int Id { get; set; }
        public string Message { get; set; }
        public string ResponseString { get; set; }
    }
}
