namespace ElneVio.Models
{
    /// <summary>
    /// A pair sent to the server as {"Key": ..., "Value": ...}.
    /// </summary>
    public class d<T1, T2>
    {
        public T1 Key { get; set; }
        public T2 Value { get; set; }

        public d(T1 key, T2 value)
        {
            Key = key;
            Value = value;
        }
    }
}
