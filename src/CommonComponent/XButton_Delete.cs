namespace ELVITO.CommonComponent
{
    /// <summary>
    /// 삭제 버튼
    /// </summary>
    public class XButton_Delete : XButton
    {
        public XButton_Delete() : base("삭제")
        {
        }
    }
}
