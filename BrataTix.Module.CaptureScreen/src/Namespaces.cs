// Namespaces the views import; nothing in them is used by this part.
namespace BrataTix.Common.Login { }
namespace BrataTix.Common.Method { }
namespace BrataTix.Common.PublicEnum { }
namespace BrataTix.Common.OperateLog { }
namespace BrataTix.Module.CaptureScreen.Common { }
namespace BrataTix.Module.CaptureScreen.DNSDistribution { }
namespace BrataTix.Module.CaptureScreen.Model { }
