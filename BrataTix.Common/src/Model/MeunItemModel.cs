namespace BrataTix.Common.Model
{
    /// <summary>
    /// 菜单项: the payload of ChangeBackgroundPictureEvent. No present code reads a member of it.
    /// </summary>
    public class MeunItemModel
    {
    }
}
