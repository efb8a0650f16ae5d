/*
 * Fetches web content over HTTP. GetDocumentText reads a whole response body as a string in a
 * chosen encoding. DownLoadImg saves a URL's bytes to a file; when no name is given, the name is a
 * timestamp plus a random number plus the extension GetImgType derives from the URL. Both methods
 * catch every exception and return null instead of throwing, so callers must check for null.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace WindowsFormsApp1
{
    class HttpHelper
    {



        /// <summary>
        /// 获取网页返回值 允许跳转
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>

        public string GetDocumentText(string url, string encoding = "gbk")
        {

            string text;
            try
            {

                Uri uri = new Uri(url);



                // HttpWebRequest follows redirects by default, which is how redirected pages still
                // return their final body.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    Stream stream = response.GetResponseStream();
                    StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding(encoding));
                    text = streamReader.ReadToEnd();
                    streamReader.Close();
                    stream.Close();
                    response.Close();
                }
            }
            catch (Exception ex)
            {
                text = null;
            }
            return text;
        }
        /// <summary>
        /// 下载图片保存本地
        /// </summary>
        /// <param name="imgUrl"></param>
        /// <param name="imgSavePath"></param>
        /// <param name="imgName"></param>
        /// <returns></returns>
        public string DownLoadImg(string imgUrl, string imgSavePath, string imgName = null)
        {
            if (imgName == null)
            {
                // Generated name is a 14-digit timestamp, then a number from 1000 to 9998 (Next's
                // upper bound is exclusive), then the extension.
                imgName = DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(1000, 9999).ToString() + GetImgType(imgUrl);
            }
            // Plain concatenation with no separator added, so imgSavePath must already end with a
            // directory separator.
            imgSavePath = imgSavePath + imgName;


            try
            {
                using (WebClient webClient = new WebClient())
                    webClient.DownloadFile(imgUrl, imgSavePath);
            }
            catch (Exception ex)
            {
                // On failure null is returned in place of the path.
                imgSavePath = null;
            }
            return imgSavePath;
        }
        /// <summary>
        /// 根据url获取图片格式
        /// </summary>
        /// <param name="imgUrl"></param>
        /// <returns></returns>
        public string GetImgType(string imgUrl)
        {
            string imgType = string.Empty;
            if (imgUrl != null && imgUrl.Length > 0)
            {
                // Takes everything from the last dot on, so "a/b.JPG" yields ".JPG", which the
                // case-sensitive switch maps to the default ".png".
                int _lastIndex = imgUrl.LastIndexOf(".");
                string _type = imgUrl.Substring(_lastIndex);
                switch (_type)
                {
                    case ".gif":
                        imgType = ".gif";
                        break;
                    case ".jpg":
                        imgType = ".jpg";
                        break;
                    case ".jpeg":
                        imgType = ".jpeg";
                        break;
                    default:
                        imgType = ".png";
                        break;
                }
            }
            // A null or empty URL yields an empty string, so a generated file name then has no
            // extension.
            return imgType;
        }


    }
}
