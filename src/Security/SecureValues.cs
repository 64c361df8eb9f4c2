namespace Evdebex.Security
{
    /// <summary>
    /// Holds an int; converts to and from int.
    /// </summary>
    public struct ev_int
    {
        private int value;

        public static implicit operator ev_int(int value)
        {
            return new ev_int { value = value };
        }

        public static implicit operator int(ev_int x)
        {
            return x.value;
        }
    }

    /// <summary>
    /// Holds a string; converts to and from string.
    /// </summary>
    public struct ev_string
    {
        private string value;

        public static implicit operator ev_string(string value)
        {
            return new ev_string { value = value };
        }

        public static implicit operator string(ev_string x)
        {
            return x.value;
        }
    }
}
