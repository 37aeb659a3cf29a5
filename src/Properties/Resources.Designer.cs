//------------------------------------------------------------------------------
// Strongly typed access to Properties/Resources.resx (the images the forms name).
//------------------------------------------------------------------------------

namespace WindowsFormsApplication1.Properties {

    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("WindowsFormsApplication1.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap 退出1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("退出1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 退出3 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("退出3", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 登录1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("登录1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 登录3 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("登录3", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap loginBg2 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("loginBg2", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 增加1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("增加1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 编辑1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("编辑1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 删除1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("删除1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 筛选1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("筛选1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 保存1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("保存1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 刷新1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("刷新1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 审核通过1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("审核通过1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 作废1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("作废1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 上一页 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("上一页", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 下一页 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("下一页", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 打印 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("打印", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 导出1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("导出1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 其他1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("其他1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 已审核 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("已审核", resourceCulture))); }
        }
    }
}
