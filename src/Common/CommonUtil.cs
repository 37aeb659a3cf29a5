using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace WindowsFormsApplication1.Common
{
    /// <summary>
    /// 公共方法: SQL 字面量、数字校验、图片与 Base64 互转
    /// </summary>
    public static class CommonUtil
    {
        /// <summary>
        /// 转成完整的 SQL 字符串字面量, 单引号加倍: O'Neil 得 'O''Neil' (数字等取其文本, null 得 '')
        /// </summary>
        public static string QuotedToDBStr(this object value)
        {
            return "'" + Convert.ToString(value).Replace("'", "''") + "'";
        }

        /// <summary>
        /// 是否为小数(或整数)
        /// </summary>
        public static bool isDecimal(string value)
        {
            decimal d;
            return decimal.TryParse(value, out d);
        }

        /// <summary>
        /// 图片转 Base64 字符串(PNG), 无图片返回空串
        /// </summary>
        public static string Image2Base64String(Image img)
        {
            if (img == null)
            {
                return "";
            }
            using (MemoryStream ms = new MemoryStream())
            {
                new Bitmap(img).Save(ms, ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// Base64 字符串转图片, 空串返回 null
        /// </summary>
        public static Image Base64String2Image(string base64)
        {
            if (string.IsNullOrEmpty(base64))
            {
                return null;
            }
            return Image.FromStream(new MemoryStream(Convert.FromBase64String(base64)));
        }
    }
}
