/*
 * Holds one web-disk entry for binding to a view. Only Name, Rename, IsSelect and IsEdit raise
 * PropertyChanged, so a bound view refreshes when those change; changing any other property, such
 * as FilePath or Children, notifies nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BrataTix.Common.Model
{
    /// <summary>
    /// One file or folder of the web disk as the parts show it. IsEdit false means its name box is
    /// open; Children holds a folder's items once they are loaded.
    /// </summary>
    public class HQ_WebDiskFile : INotifyPropertyChanged
    {
        private string name;
        private string rename;
        private bool isSelect;
        /// <summary>
        /// Starts true, so a new entry has its name box closed until a part sets IsEdit false.
        /// </summary>
        private bool isEdit = true;

        public string ID { get; set; }
        public string ParentID { get; set; }
        public string FileType { get; set; }
        public string FilePath { get; set; }
        public string GlobalType { get; set; }
        public string DownloadName { get; set; }
        public bool IsFolder { get; set; }
        public bool IsCollection { get; set; }
        public int FileSize { get; set; }
        public DateTime DateTime { get; set; }
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        public List<HQ_WebDiskFile> Children { get; set; } = new List<HQ_WebDiskFile>();

        public string Name
        {
            get { return name; }
            // Each setter raises the event even when the value is unchanged.
            set { name = value; OnPropertyChanged("Name"); }
        }

        public string Rename
        {
            get { return rename; }
            set { rename = value; OnPropertyChanged("Rename"); }
        }

        public bool IsSelect
        {
            get { return isSelect; }
            set { isSelect = value; OnPropertyChanged("IsSelect"); }
        }

        public bool IsEdit
        {
            get { return isEdit; }
            set { isEdit = value; OnPropertyChanged("IsEdit"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // Skips raising when no handler is attached; calling a null delegate would throw
            // NullReferenceException.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
