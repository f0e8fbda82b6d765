using BrataTix.Common.Model;

namespace BrataTix.Module.PrepareLessions.Views
{
    // 显示等待提示
    public delegate void ShowLoading(bool result);

    // 下载完成，导入优云课堂
    public delegate void ImportNetResource(HQ_PrepareLession_DocumentFile itemObj);

}
