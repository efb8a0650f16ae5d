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
    /// <summary>
    /// 图片信息
    /// </summary>
    public class Image
    {
        /// <summary>
        /// 图片地址，相对于服务的主机
        /// </summary>
        public string url { get; set; }
    }
    /// <summary>
    /// 提示文字
    /// </summary>
    public class Tooltips
    {
    }
}
