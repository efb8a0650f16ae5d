namespace WindowsFormsApp1
{
    /// <summary>
    /// Property names are lowercase so that they match the keys of the service's JSON reply when
    /// deserialized.
    /// </summary>
    public class BingImageJson
    {
        public Image[] images { get; set; }
        public Tooltips tooltips { get; set; }
    }
}
