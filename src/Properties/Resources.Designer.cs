namespace galrorio.Properties
{
    /// <summary>
    /// Properties/Resources.resx 的强类型访问类
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("galrorio.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap 检查更新
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("检查更新"); }
        }
    }
}
