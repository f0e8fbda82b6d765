using Microsoft.Practices.Prism.Modularity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace BrataTix.Common.LoadModule
{
    /// <summary>
    /// All state is static. Each on-demand load keeps its callers' callbacks under the module's
    /// name, so every caller hears the result of the module it asked for.
    /// </summary>
    public class LoadModule
    {
        private static string LoginModules = string.Empty;
        public static List<string> LoadFinishedModleList = new List<string>();


        public static IModuleManager moduleManager;
        private static LoadModuleCallBack _callBack;
        private static Dictionary<string, LoadModuleCallBack> _callBacks = new Dictionary<string, LoadModuleCallBack>();

        //调用程序集加载洋流
        public static void LoadModuleMethod(string moduleName, LoadModuleCallBack callback)
        {
            try
            {
                // A name already in the list reports success at once, without asking Prism again.
                if (LoadFinishedModleList.Contains(moduleName))
                {
                    if (callback != null)
                    {
                        callback(true);
                    }
                }
                else
                {
                    // The handler is attached once while any load waits; callers of a module that
                    // is still loading wait for the same completion.
                    LoadModuleCallBack waiting;
                    _callBacks.TryGetValue(moduleName, out waiting);
                    _callBacks[moduleName] = waiting + callback;
                    moduleManager.LoadModuleCompleted -= LoadSuccess_LoadModuleCompleted;
                    moduleManager.LoadModuleCompleted += LoadSuccess_LoadModuleCompleted;
                    moduleManager.LoadModule(moduleName);
                }
            }
            catch (Exception ex) 
            {
                Common.StaticObj.StaticVariables.LogException("LoadModuleMethod",ex.Message);
                // Callers that the completion event has not answered hear the failure here.
                LoadModuleCallBack waiting;
                if (_callBacks.TryGetValue(moduleName, out waiting))
                {
                    _callBacks.Remove(moduleName);
                    if (waiting != null)
                    {
                        waiting(false);
                    }
                }
            }

        }

        private static void LoadSuccess_LoadModuleCompleted(object sender, LoadModuleCompletedEventArgs e)
        {
            LoadModuleCallBack callBack;
            if (!_callBacks.TryGetValue(e.ModuleInfo.ModuleName, out callBack))
            {
                return;
            }
            _callBacks.Remove(e.ModuleInfo.ModuleName);
            if (_callBacks.Count == 0)
            {
                moduleManager.LoadModuleCompleted -= LoadSuccess_LoadModuleCompleted;
            }
            if (e.Error != null)
            {
                // The failure is logged and reported to the callers; the module is not recorded,
                // so a later call tries it again.
                Common.StaticObj.StaticVariables.LogException("LoadModuleMethod", e.Error.Message);
                if (callBack != null)
                {
                    callBack(false);
                }
                return;
            }
            // The name is recorded once the module has loaded, so a repeat call takes the
            // already-loaded path.
            LoadFinishedModleList.Add(e.ModuleInfo.ModuleName);
            if (callBack != null)
            {
                callBack(true);
            }
        }
        //调用程序集加载洋流



        //登录成功加载模块
        public static void LoginSuccessLoadModules(LoadModuleCallBack callback) 
        {
            moduleManager.LoadModuleCompleted += LoginSuccess_LoadModuleCompleted;
            _callBack = callback;
            Thread thread = new Thread(() =>
            {
            });
            thread.SetApartmentState(System.Threading.ApartmentState.MTA);
            thread.IsBackground = true;
            thread.Start();
        }

        //登录成功加载模块完成回调
        private static void LoginSuccess_LoadModuleCompleted(object sender, LoadModuleCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // LoginModules holds names each followed by ";". Each success removes one, so
                // "A;B;" becomes "B;" and then "", which means all are loaded.
                LoginModules = LoginModules.Replace(e.ModuleInfo.ModuleName + ";", "");
            }
            else {
                // Any failure replaces the list with the marker "false", so later successes cannot
                // empty it.
                LoginModules = "false";
            }
            if (string.IsNullOrEmpty(LoginModules))
            {

                moduleManager.LoadModuleCompleted -= LoginSuccess_LoadModuleCompleted;
                if (_callBack != null)
                {
                    _callBack(true);
                }
            }
            else if (LoginModules == "false")
            {
                // On failure, the handler is detached and the callback receives false on a
                // background thread after a 500 ms pause.
                Thread thread = new Thread(() =>
                {
                    moduleManager.LoadModuleCompleted -= LoginSuccess_LoadModuleCompleted;
                    Thread.Sleep(500);
                    if (_callBack != null)
                    {
                        _callBack(false);
                    }
                });
                thread.IsBackground = true;
                thread.Start();
            }
        }
        //登录成功加载模块完成回调

 
        #region 定义回调接口
        /// <summary>
        /// 定义回调接口
        /// </summary>
        /// <param name="res"></param>
        public delegate void LoadModuleCallBack(bool res);
        #endregion
    }
}
