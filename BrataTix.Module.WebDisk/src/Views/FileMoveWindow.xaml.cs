/*
 * Builds a folder tree for choosing where the checked web-disk items go, and hands the chosen
 * folder's ID to the view model's move command. The constructor makes a root node with ID "0" and
 * fills it recursively from the view model's loaded list. Only folders that are not marked
 * selected are added, and a selected folder's whole subtree drops out with it, because the
 * recursion never enters it. OK does nothing until a node is selected.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using BrataTix.Common.Model;
using BrataTix.Module.WebDisk.Interface;
using BrataTix.Module.WebDisk.ViewModel;

namespace BrataTix.Module.WebDisk.Views
{
    /// <summary>
    /// Picks the folder the checked item moves to: the root and the folders loaded so far, less the
    /// ones being moved. 确定 hands the folder's ID to MoveFileToFloderCommand.
    /// </summary>
    public partial class FileMoveWindow : Window
    {
        private readonly WebDiskViewModel viewModel;

        public FileMoveWindow(WebDiskViewModel viewModel)
        {
            InitializeComponent();
            this.viewModel = viewModel;
            PropertyNodeItem root = new PropertyNodeItem { ID = "0", Name = "我的网盘", DisplayName = "我的网盘", BitmapImage = Utils.Utils.GetFileTypeImage24("") };
            AddFolders(root, viewModel.ListOriginalHQ_WebDiskFile);
            treeFolder.ItemsSource = new[] { root };
        }

        private void AddFolders(PropertyNodeItem node, List<HQ_WebDiskFile> files)
        {
            foreach (HQ_WebDiskFile file in files.Where(a => a.IsFolder && !a.IsSelect))
            {
                // Each child reuses its parent's image, so every node shows the root's image.
                PropertyNodeItem child = new PropertyNodeItem { ID = file.ID, Name = file.Name, DisplayName = file.Name, BitmapImage = node.BitmapImage };
                AddFolders(child, file.Children);
                node.Children.Add(child);
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            PropertyNodeItem target = treeFolder.SelectedItem as PropertyNodeItem;
            // With nothing selected the window stays open and no move is sent.
            if (target != null)
            {
                viewModel.MoveFileToFloderCommand.Execute(target.ID);
                Close();
            }
        }
    }
}
