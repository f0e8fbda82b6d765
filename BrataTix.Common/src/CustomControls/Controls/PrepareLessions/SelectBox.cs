using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BrataTix.Common.Model;

namespace BrataTix.CustomControls.Controls.PrepareLessions
{
    /// <summary>
    /// A drop-down drawn in place: the chosen item's name, and under it, while open, the list of
    /// items, reaching past the box (the caller raises the box's z-order so the list lies on
    /// top). Choosing an item hands it to the caller; closing the list without a choice hands
    /// over id 0 (or null), so the caller can lower the box again.
    /// </summary>
    public class SelectBox : Canvas
    {
        private readonly Action<HQ_PrepareLession_Item> changed;
        private readonly TextBlock title;
        private readonly Border list;

        /// <summary>A list of books, sources or types; the caller gets the chosen ID and Class.</summary>
        public SelectBox(double width, double height, int selectedId, List<HQ_PrepareLession_Item> items, Action<int, int> changed)
            : this(width, height, items, items.FirstOrDefault(a => a.ID == selectedId), a => changed(a == null ? 0 : a.ID, a == null ? 0 : a.Class))
        {
        }

        /// <summary>The subjects, grades and editions a teacher teaches; the caller gets the chosen item.</summary>
        public SelectBox(double width, double height, int subjectId, int gradeId, int versionId, List<HQ_PrepareLession_Item> items, Action<HQ_PrepareLession_Item> changed)
            : this(width, height, items, items.FirstOrDefault(a => a.SubjectID == subjectId && a.GradeID == gradeId && a.VersionID == versionId), changed)
        {
        }

        private SelectBox(double width, double height, List<HQ_PrepareLession_Item> items, HQ_PrepareLession_Item selected, Action<HQ_PrepareLession_Item> changed)
        {
            this.changed = changed;
            Width = width;
            Height = height;
            title = new TextBlock { Text = selected == null ? string.Empty : selected.Name, VerticalAlignment = VerticalAlignment.Center, TextTrimming = TextTrimming.CharacterEllipsis };
            DockPanel head = new DockPanel { LastChildFill = true };
            TextBlock arrow = new TextBlock { Text = "▼", FontSize = 10, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(4, 0, 0, 0) };
            DockPanel.SetDock(arrow, Dock.Right);
            head.Children.Add(arrow);
            head.Children.Add(title);
            Border header = new Border
            {
                Width = width,
                Height = height,
                Padding = new Thickness(8, 0, 8, 0),
                CornerRadius = new CornerRadius(4),
                Background = Brushes.White,
                BorderBrush = new SolidColorBrush(Color.FromArgb(255, 219, 214, 194)),
                BorderThickness = new Thickness(1),
                Cursor = Cursors.Hand,
                Child = head
            };
            header.MouseLeftButtonUp += (s, e) =>
            {
                if (list.Visibility == Visibility.Visible)
                    Choose(null);
                else
                    list.Visibility = Visibility.Visible;
            };
            Children.Add(header);

            StackPanel rows = new StackPanel();
            foreach (HQ_PrepareLession_Item item in items)
            {
                Border row = new Border { Padding = new Thickness(8, 6, 8, 6), Background = Brushes.White, Cursor = Cursors.Hand, Tag = item, Child = new TextBlock { Text = item.Name } };
                row.MouseEnter += (s, e) => row.Background = new SolidColorBrush(Color.FromArgb(255, 249, 247, 235));
                row.MouseLeave += (s, e) => row.Background = Brushes.White;
                row.MouseLeftButtonUp += (s, e) =>
                {
                    HQ_PrepareLession_Item chosen = (HQ_PrepareLession_Item)row.Tag;
                    title.Text = chosen.Name;
                    Choose(chosen);
                };
                rows.Children.Add(row);
            }
            list = new Border
            {
                MinWidth = width,
                MaxHeight = 300,
                BorderBrush = header.BorderBrush,
                BorderThickness = new Thickness(1),
                Visibility = Visibility.Collapsed,
                Child = new ScrollViewer { VerticalScrollBarVisibility = ScrollBarVisibility.Auto, Content = rows }
            };
            SetTop(list, height);
            Children.Add(list);
        }

        private void Choose(HQ_PrepareLession_Item item)
        {
            list.Visibility = Visibility.Collapsed;
            changed(item);
        }
    }
}
