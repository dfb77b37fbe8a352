namespace ELVITO.CommonComponent
{
    /// <summary>
    /// 추가 버튼
    /// </summary>
    public class XButton_Add : XButton
    {
        public XButton_Add() : base("추가")
        {
        }
    }
}
