/*
 * Takes the old and new password from two password boxes and hands them to the shared
 * SettingViewModel; an empty answer shows a success alert and closes the window, and any other
 * text is shown as the reason.
 */
using System;
using System.Windows;
using BrataTix.Common.StaticObj;
using BrataTix.CustomControls.Controls.Public;
using BrataTix.Module.Setting.ViewModel;

namespace BrataTix.Module.Setting.Views
{
    /// <summary>Asks the old and the new password and changes it on the organization server.</summary>
    public partial class EditPasswordWindow : Window
    {
        public EditPasswordWindow()
        {
            this.InitializeComponent();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            string result;
            try
            {
                result = SettingViewModel.Instance.EditPassWord(pwdOld.Password, pwdNew.Password);
            }
            catch (Exception ex)
            {
                // A thrown call is logged and its message is shown like a refusal, so the window
                // stays open for another try.
                StaticVariables.LogException("EditPassWord", ex.Message);
                result = ex.Message;
            }
            if (string.IsNullOrEmpty(result))
            {
                new MessageAlert(0, "修改密码", "密码修改成功").ShowDialog();
                this.Close();
            }
            else
            {
                new MessageAlert(0, "修改密码", result).ShowDialog();
            }
        }
    }
}
