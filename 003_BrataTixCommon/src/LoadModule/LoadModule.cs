using Microsoft.Practices.Prism.Modularity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace BrataTix.Common.LoadModule
{
    /// <summary>
    /// All state is static and only one callback is kept. A newer call replaces _callBack, so only
    /// the latest caller hears the result.
    /// </summary>
    public class LoadModule
    {
        private static string LoginModules = string.Empty;
        public static List<string> LoadFinishedModleList = new List<string>();


        public static IModuleManager moduleManager;
        private static LoadModuleCallBack _callBack;

        //调用程序集加载洋流
        public static void LoadModuleMethod(string moduleName, LoadModuleCallBack callback)
        {
            try
            {
                _callBack = callback;
                // A name already in the list reports success at once, without asking Prism again.
                if (LoadFinishedModleList.Contains(moduleName))
                {
                    if (_callBack != null)
                    {
                        _callBack(true);
                    }
                }
                else
                {
                    // The handler is attached for each load and detaches on the first completion
                    // event, whichever module raised it.
                    moduleManager.LoadModuleCompleted += LoadSuccess_LoadModuleCompleted;
                    moduleManager.LoadModule(moduleName);
                    // The name is recorded when the load is requested, before completion, so a
                    // repeat call for the same module takes the already-loaded path.
                    LoadFinishedModleList.Add(moduleName);
                }
            }
            catch (Exception ex) 
            {
                Common.StaticObj.StaticVariables.LogException("LoadModuleMethod",ex.Message);
            }

        }

        private static void LoadSuccess_LoadModuleCompleted(object sender, LoadModuleCompletedEventArgs e)
        {
            moduleManager.LoadModuleCompleted -= LoadSuccess_LoadModuleCompleted;
            if (e.Error != null)
            {
                if (_callBack != null)
                {
                    _callBack(false);
                }
                // The failure callback runs before the error is rethrown on the thread raising the
                // completion event.
                throw e.Error;
            }
            if (_callBack != null)
            {
                _callBack(true);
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
