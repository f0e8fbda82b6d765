using BrataTix.Common.Events;
using BrataTix.Common.Model;
using BrataTix.Common.StaticObj;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Modularity;

namespace BrataTix.Module.BlackBoard
{
    /// <summary>
    /// 电子白板: opens on OpenBlackBoardEvent, shows the images sent to it, and closes when the
    /// window manager asks and it has nothing unsaved. Loaded on demand; it subscribes within
    /// Initialize, because its loader publishes OpenBlackBoardEvent as soon as loading returns.
    /// </summary>
    public class ModuleBlackBoard : IModule
    {
        private IEventAggregator eventAggregator;
        private WindowsManageModel model;

        public ModuleBlackBoard(IEventAggregator eventAggregator)
        {
            this.eventAggregator = eventAggregator;
        }

        public void Initialize()
        {
            eventAggregator.GetEvent<OpenBlackBoardEvent>().Subscribe(OpenBlackBoard);
            eventAggregator.GetEvent<SendImgToBlackBoardEvent>().Subscribe(ReceiveImage);
            eventAggregator.GetEvent<CheckBlackBoardIsSavedEvent>().Subscribe(CheckIsSaved);
        }

        /// <summary>
        /// A closed board opens and says so; an open one only comes to the front, since its opener
        /// publishes OpenBlackBoardEvent again after sending the image.
        /// </summary>
        private void OpenBlackBoard(object obj)
        {
            if (StaticVariables.IsBoardopen)
            {
                eventAggregator.GetEvent<UCBringToFront>().Publish(model.WinObject);
                return;
            }
            model = new WindowsManageModel();
            model.DisplayName = "电子白板";
            model.WinObject = new BlackBoardUI(eventAggregator);
            model.WinObject.Tag = "电子白板";
            StaticVariables.IsBoardopen = true;
            StaticVariables.BlackBoradHasSaved = true;
            eventAggregator.GetEvent<ShowUserControl>().Publish(model);
            eventAggregator.GetEvent<OpenBlackBoardSuccessEvent>().Publish(null);
        }

        private void ReceiveImage(string base64)
        {
            ((BlackBoardUI)model.WinObject).AddImage(base64);
        }

        /// <summary>
        /// The window manager reads BlackBoradHasSaved right after publishing: a saved board closes
        /// here, an unsaved one stays for the user to save.
        /// </summary>
        private void CheckIsSaved(object obj)
        {
            if (StaticVariables.IsBoardopen && StaticVariables.BlackBoradHasSaved)
            {
                StaticVariables.IsBoardopen = false;
                eventAggregator.GetEvent<HideUserControl>().Publish(model);
            }
        }
    }
}
