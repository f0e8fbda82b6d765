/*
 * A singleton view model behind the app center. It fills ObsInitalledApp from the local store for
 * the current user, reloads on login and each time the app center opens, and installs the
 * organization's app list when the user has none. Uninstalling deletes an app from both the store
 * and the list. AppOpacity and EditModeVisible are bound edit-mode state and raise a change notice
 * on every set.
 */
using BrataTix.Common.BaseClasses;
using BrataTix.Common.BLL;
using BrataTix.Common.Events;
using BrataTix.Common.Model;
using BrataTix.Common.OrganizationModel;
using BrataTix.Common.StaticObj;
using Microsoft.Practices.Prism.Commands;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

namespace BrataTix.Module.App.ViewModel
{
    /// <summary>
    /// 应用中心: the logged-in user's installed apps, kept in the local HQCS_App table. The first
    /// time a user has none there, the organization's app list for that user is installed.
    /// </summary>
    public class AppControlViewModelRestFul : ViewModelBase
    {
        private static AppControlViewModelRestFul instance;

        public static AppControlViewModelRestFul Instance
        {
            get
            {
                // The first access builds the instance, and its constructor already loads the
                // current user's apps.
                if (instance == null)
                    instance = new AppControlViewModelRestFul();
                return instance;
            }
        }

        private readonly BLL_HQ_App bllApp = new BLL_HQ_App();

        /// <summary>已安装的应用</summary>
        public ObservableCollection<BrataTix.Common.Model.App> ObsInitalledApp { get; private set; }

        /// <summary>卸载应用 (parameter: the App)</summary>
        public ICommand AppButtonUnstallCommand { get; private set; }

        private double m_AppOpacity;

        /// <summary>编辑模式遮罩的透明度</summary>
        public double AppOpacity
        {
            get { return m_AppOpacity; }
            set
            {
                m_AppOpacity = value;
                this.RaisePropertyChangedEvent("AppOpacity");
            }
        }

        // Kept as object so that the class loads where WPF does not.
        private object m_EditModeVisible;

        /// <summary>编辑模式下显示卸载按钮</summary>
        public Visibility EditModeVisible
        {
            // An unset field reads as Collapsed, so the uninstall buttons start hidden.
            get { return m_EditModeVisible == null ? Visibility.Collapsed : (Visibility)m_EditModeVisible; }
            set
            {
                m_EditModeVisible = value;
                this.RaisePropertyChangedEvent("EditModeVisible");
            }
        }

        public AppControlViewModelRestFul()
        {
            ObsInitalledApp = new ObservableCollection<BrataTix.Common.Model.App>();
            AppButtonUnstallCommand = new DelegateCommand<BrataTix.Common.Model.App>(UnstallApp);
            try
            {
                // Both subscriptions come before the first load. If any of these calls throws, the
                // exception is only logged, and the later steps in the block are skipped.
                this.eventAggregator.GetEvent<LoginSuccessEvent>().Subscribe(LoadInstalledApp);
                this.eventAggregator.GetEvent<OpenAppCenterEvent>().Subscribe(o => LoadInstalledApp(StaticVariables.User));
                this.LoadInstalledApp(StaticVariables.User);
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("App->AppControlViewModelRestFul->AppControlViewModelRestFul", ex.Message);
            }
        }

        /// <summary>
        /// 加载用户已安装的应用
        /// </summary>
        public void LoadInstalledApp(HQ_User user)
        {
            try
            {
                // The list is cleared before the null check, so a null user leaves it empty.
                ObsInitalledApp.Clear();
                if (user == null)
                    return;
                List<BrataTix.Common.Model.App> apps = bllApp.GetListApp(user.UserName);
                // Only an empty result triggers the organization fetch, and the store is then read
                // again so the list shows what InsertApp stored. If the fetch or an insert fails
                // partway, the catch leaves the list empty. Rows already inserted stay, so the
                // next load shows those and does not fetch again.
                if (apps.Count == 0)
                {
                    InstallApps(user.UserName, new OrganizationClient().GetAppJsonResult(user.WebID));
                    apps = bllApp.GetListApp(user.UserName);
                }
                foreach (var app in apps)
                    ObsInitalledApp.Add(app);
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("App->AppControlViewModelRestFul->LoadInstalledApp", ex.Message);
            }
        }

        /// <summary>
        /// 安装应用: stores the apps of an app JSON array (objects with App's field names) as the user's.
        /// </summary>
        public void InstallApps(string userName, string appJson)
        {
            List<BrataTix.Common.Model.App> apps = JsonConvert.DeserializeObject<List<BrataTix.Common.Model.App>>(appJson);
            // JSON "null" deserializes to null and installs nothing, and an empty array installs
            // nothing too. Errors here are not caught and pass to the caller.
            if (apps == null)
                return;
            foreach (var app in apps)
            {
                app.UserName = userName;
                bllApp.InsertApp(app);
            }
        }

        /// <summary>
        /// 卸载应用
        /// </summary>
        private void UnstallApp(BrataTix.Common.Model.App app)
        {
            try
            {
                // The store is changed first, so if DeleteApp throws, the app stays in the list.
                bllApp.DeleteApp(app);
                ObsInitalledApp.Remove(app);
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("App->AppControlViewModelRestFul->UnstallApp", ex.Message);
            }
        }
    }
}
