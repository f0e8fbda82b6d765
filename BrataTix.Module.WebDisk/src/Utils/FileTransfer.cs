using System.ComponentModel;
using BrataTix.Common.Model;

namespace BrataTix.Module.WebDisk.Utils
{
    /// <summary>
    /// One entry of the transfer list. State 0 queued, 1 running, 2 done; TransferType 0 upload,
    /// 1 download. For an upload DownLoadPath holds the folder name shown, for a download the local
    /// folder.
    /// </summary>
    public class FileTransfer : INotifyPropertyChanged
    {
        private int state;
        private int process;

        public HQ_WebDiskFile HQ_WebDiskFileModel { get; set; }
        public string DownLoadPath { get; set; }
        public int TransferType { get; set; }

        public int State
        {
            get { return state; }
            set { state = value; OnPropertyChanged("State"); }
        }

        public int Process
        {
            get { return process; }
            set { process = value; OnPropertyChanged("Process"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
