// WebDiskUI imports this namespace but uses nothing from it.
namespace BrataTix.Module.WebDisk.UserContr
{
}
