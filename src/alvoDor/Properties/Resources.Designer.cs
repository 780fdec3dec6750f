namespace alvoDor.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找本地化的字符串和图片。
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        /// <summary>
        /// 返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("alvoDor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap icon
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon"); }
        }

        internal static global::System.Drawing.Bitmap Copy
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Copy"); }
        }

        internal static global::System.Drawing.Bitmap filetype_zip
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("filetype_zip"); }
        }

        internal static global::System.Drawing.Bitmap OpenFolder
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("OpenFolder"); }
        }

        internal static global::System.Drawing.Bitmap OpenFile
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("OpenFile"); }
        }

        internal static global::System.Drawing.Bitmap ExportFileList
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ExportFileList"); }
        }
    }
}
