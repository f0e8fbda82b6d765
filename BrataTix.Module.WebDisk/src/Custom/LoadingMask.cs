namespace BrataTix.Module.WebDisk.Custom
{
    /// <summary>The web disk's name for the program's loading mask.</summary>
    public class LoadingMask : BrataTix.CustomControls.Controls.Public.LoadingMask
    {
    }
}
