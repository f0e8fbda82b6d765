// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions (not served): RegisterViewWithRegion and the
// RegionManager.RegionName attached property. A view registered for a name is created into the
// ContentControl (or ItemsControl) that declares that region, whichever of the two comes first.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Practices.Prism.Regions
{
    public interface IRegionManager
    {
        IRegionManager RegisterViewWithRegion(string regionName, Type viewType);
    }

    public class RegionManager : IRegionManager
    {
        private static readonly Dictionary<string, List<Type>> views = new Dictionary<string, List<Type>>();
        private static readonly Dictionary<string, DependencyObject> hosts = new Dictionary<string, DependencyObject>();

        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnRegionNameChanged));

        public static void SetRegionName(DependencyObject element, string value)
        {
            element.SetValue(RegionNameProperty, value);
        }

        public static string GetRegionName(DependencyObject element)
        {
            return (string)element.GetValue(RegionNameProperty);
        }

        public IRegionManager RegisterViewWithRegion(string regionName, Type viewType)
        {
            List<Type> list;
            if (!views.TryGetValue(regionName, out list))
                views[regionName] = list = new List<Type>();
            list.Add(viewType);
            DependencyObject host;
            if (hosts.TryGetValue(regionName, out host))
                AddView(host, viewType);
            return this;
        }

        private static void OnRegionNameChanged(DependencyObject host, DependencyPropertyChangedEventArgs e)
        {
            var name = (string)e.NewValue;
            if (name == null)
                return;
            hosts[name] = host;
            List<Type> list;
            if (views.TryGetValue(name, out list))
                foreach (var viewType in list)
                    AddView(host, viewType);
        }

        private static void AddView(DependencyObject host, Type viewType)
        {
            // Creates the view with its parameterless constructor, where Prism resolves it through
            // the service locator, so a view needing constructor arguments fails here.
            var view = Activator.CreateInstance(viewType);
            var items = host as ItemsControl;
            if (items != null)
                items.Items.Add(view);
            else
                ((ContentControl)host).Content = view;
        }
    }
}
