using System;
using System.Diagnostics;
using System.Windows.Input;
using BrataTix.Common.BaseClasses;
using BrataTix.Common.BLL;
using BrataTix.Common.Events;
using BrataTix.Common.OrganizationModel;
using BrataTix.Common.StaticObj;
using BrataTix.Module.Setting.Views;
using Microsoft.Practices.Prism.Commands;

namespace BrataTix.Module.Setting.ViewModel
{
    /// <summary>
    /// The top bar's actions. The bar is kept in an object field so that the class loads where WPF
    /// does not.
    /// </summary>
    public class SettingViewModel : ViewModelBase
    {
        private static SettingViewModel instance;
        private object ucControl;

        public static SettingViewModel Instance
        {
            get
            {
                if (instance == null)
                    instance = new SettingViewModel();
                return instance;
            }
        }

        /// <summary>The bar whose popups the commands open.</summary>
        public UCSetting UCControl
        {
            get { return (UCSetting)ucControl; }
            set { ucControl = value; }
        }

        public ICommand SettingCommand { get; private set; }
        public ICommand HuanFuCommand { get; private set; }
        public ICommand VersionHistoryCommand { get; private set; }
        public ICommand EditPasswordCommand { get; private set; }
        public ICommand PersonCommand { get; private set; }
        /// <summary>Takes the chosen Theme.</summary>
        public ICommand ChangeThemeCommand { get; private set; }

        public SettingViewModel()
        {
            SettingCommand = new DelegateCommand(() => UCControl.SettingPopup.IsOpen = true);
            HuanFuCommand = new DelegateCommand(() => UCControl.SystemPopup.IsOpen = true);
            VersionHistoryCommand = new DelegateCommand(() =>
            {
                UCControl.SettingPopup.IsOpen = false;
                eventAggregator.GetEvent<OpenVersionHistoryEvent>().Publish(null);
            });
            EditPasswordCommand = new DelegateCommand(() => new EditPasswordWindow().ShowDialog());
            PersonCommand = new DelegateCommand(() => Process.Start(StaticVariables.GetUriByKey("PersonalCenterOpenEssayUri")));
            ChangeThemeCommand = new DelegateCommand<object>(theme => ChangeTheme((Theme)theme));
        }

        /// <summary>
        /// Keeps the chosen theme for this run and in the user's remembered login, where
        /// BackgroundPicture holds it as InsertUserInfo does: 0 for Base, 6 for any other.
        /// </summary>
        private void ChangeTheme(Theme theme)
        {
            StaticVariables.ThemeInUse = theme;
            if (StaticVariables.User == null)
                return;
            StaticVariables.User.BackgroundPicture = theme == Theme.Base ? 0 : 6;
            try
            {
                BLL_HQ_User.UpdateUserTheme(StaticVariables.User);
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("ChangeTheme", ex.Message);
            }
        }

        /// <summary>
        /// Changes the logged-in user's password on the organization server. The server answers
        /// nothing on success (as for RegisterUser), else the reason it refused.
        /// </summary>
        public string EditPassWord(string oldPwd, string newPwd)
        {
            string result = new OrganizationClient().EditPassWord(StaticVariables.User.UserName, oldPwd, newPwd);
            if (string.IsNullOrEmpty(result))
            {
                StaticVariables.User.PassWord = newPwd;
                // A remembered login logs in with the new password next time.
                if (StaticVariables.User.IsRemmber == "1")
                    BLL_HQ_User.UpdateUserInfo(StaticVariables.User);
            }
            return result;
        }
    }
}
