namespace TEMPerV1._0.ClassModle
{
    /// <summary>
    /// 当前界面语言（en-US 或 zh-CHS）
    /// </summary>
    public class TemperEntity
    {
        public string LanguageType { get; set; }
    }
}
