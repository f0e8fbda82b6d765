/*
 * Declares a view-model class whose only member is an empty parameterless constructor.
 */
using BrataTix.Common.Events;
using BrataTix.Common.StaticObj;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;

namespace BrataTix.Module.CaptureScreen.ViewModel
{
    public class CaptureScreetMenuViewModel
    {

        public CaptureScreetMenuViewModel()
        {

        }
    }
}
