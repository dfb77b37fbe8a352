namespace ELVITO.CommonComponent
{
    /// <summary>
    /// 저장 버튼
    /// </summary>
    public class XButton_Save : XButton
    {
        public XButton_Save() : base("저장")
        {
        }
    }
}
