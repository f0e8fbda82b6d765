/*
 * Declares the application's Prism composite events, one class per message, each with an empty
 * body that only fixes the payload type through its CompositePresentationEvent<T> base. Modules
 * meet on a class rather than on a name or topic string, so two classes with identical payloads,
 * such as the paired send and receive events, remain separate channels with separate subscribers.
 * Payloads range from a bare object to user models, WPF controls and positional arrays whose
 * layout the type does not describe.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using System.Windows.Controls;
using System.Windows;
using BrataTix.Common.Model;

namespace BrataTix.Common.Events
{
    #region 用于测试模块通信
    /// <summary>
    /// Carries a string payload; like every class in this file it adds no members, so its whole
    /// contract is the payload type.
    /// </summary>
    public class TestEvent : CompositePresentationEvent<string>
    {

    }
    #endregion

    #region 登录成功事件
    /// <summary>
    /// 登录窗口登录成功，启动界面接受事件，关闭登录窗口
    /// </summary>
    public class LoginSuccessEvent : CompositePresentationEvent<Model.HQ_User>
    {

    }
    #endregion


    #region 关闭直播间事件
    /// <summary>
    /// 关闭直播间事件
    /// </summary>
    public class CloseWindowEvent : CompositePresentationEvent<object>
    {

    }
    /// <summary>
    /// Unlike CloseWindowEvent above, it carries a typed HQ_User, so subscribers need no cast, but
    /// they still receive a possible null.
    /// </summary>
    public class CloseWindowProcessEvent : CompositePresentationEvent<Model.HQ_User> { }
    #endregion

    #region 最小化事件
    /// <summary>
    /// An object payload admits any value, including null, so a subscriber that needs data must
    /// cast and check it itself.
    /// </summary>
    public class MinWindowEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 打开应用中心
    public class OpenAppCenterEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 打开个人设置界面
    public class OpenPersonalCenterEvent : CompositePresentationEvent<object> { }
    #endregion 
    #region 修改密码事件
    public class OpenEditPasswordWndEvent : CompositePresentationEvent<object> { }
    #endregion
    #region 版本历史事件
    public class OpenVersionHistoryEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 打开电子白板
    public class OpenBlackBoardEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 电子白板图片收发
    /// <summary>
    /// Only this event in the group carries a string; the others carry object arrays.
    /// </summary>
    public class SendImgToBlackBoardEvent : CompositePresentationEvent<string> { }
    /// <summary>
    /// The object[] element order and types are an agreement between publisher and subscribers that
    /// the compiler never checks, so changing the layout means changing every side together.
    /// </summary>
    public class ReceiveIMImagedEvent : CompositePresentationEvent<object[]> { }
    /// <summary>
    /// Send and receive variants are distinct types, so publishing a send event never reaches
    /// subscribers of the matching receive event.
    /// </summary>
    public class SendIMToBlackBloadImagedEvent : CompositePresentationEvent<object[]> { }
    public class SendCompleteCommandEditBlackBoardImageEvent : CompositePresentationEvent<object[]> { }
    public class ReceiveCompleteCommandEditBlackBoardImageEvent : CompositePresentationEvent<object[]> { }
    public class SendCloseBlackBoardImageEvent : CompositePresentationEvent<object[]> { }
    public class ReceiveCloseImageEvent : CompositePresentationEvent<object[]> { }
    #endregion

    #region 打开网盘
    public class OpenWebDiskEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 打开截屏
    public class OpenCaptureScreenEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 注销登录
    public class LoginOutEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 更换背景图片
    /// <summary>
    /// Payload is a MeunItemModel from BrataTix.Common.Model, and subscribers receive that model
    /// instance.
    /// </summary>
    public class ChangeBackgroundPictureEvent : CompositePresentationEvent<MeunItemModel> { }
    #endregion

    #region 重启窗口
    /// <summary>
    /// RestartWindowEvent and RestartWindowProcessEvent share an object payload but are two
    /// channels; a subscriber to one is not called for the other.
    /// </summary>
    public class RestartWindowEvent : CompositePresentationEvent<object> { }
    public class RestartWindowProcessEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 关于、设置、新手引导窗口
    public class ShowAboutWindowEvent : CompositePresentationEvent<object> { }
    public class ShowSettingWindowEvent : CompositePresentationEvent<object> { }
    public class ShowNewbieGuideEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 打开备课
    public class OpenPrepareLessionsEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 工具箱
    /// <summary>
    /// Open, show and hide are three separate event types, so a module that reacts to all three
    /// must subscribe to each.
    /// </summary>
    public class OpenToolBoxEvent : CompositePresentationEvent<object> { }
    public class ShowToolBoxEvent : CompositePresentationEvent<object> { }
    public class HideToolBoxEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 实验
    /// <summary>
    /// Follows the same open, show and hide split as the tool-box events.
    /// </summary>
    public class OpenExperimentEvent : CompositePresentationEvent<object> { }
    public class ShowExperimentEvent : CompositePresentationEvent<object> { }
    public class HideExperimentEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 即时通讯列表
    public class ShowIMListEvent : CompositePresentationEvent<object> { }
    public class HideIMListEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 版本历史窗口事件
    public class ShowVersionHistoryEvent : CompositePresentationEvent<object> { }

    #endregion 

    #region APP网络状态改变,0正常，1异常

    /// <summary>
    /// The int payload accepts any value, so only the two codes named in the region title carry
    /// meaning, and any other value is left to each subscriber.
    /// </summary>
    public class NetworkStateChangedEvent : CompositePresentationEvent<int> { }
    #endregion

    #region 检查app更新
    public class CheckUpdateEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 从网盘中打开电子白板
    public class OpenBlackBoardByDiskEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 通知主窗口电子白板打开成功
    public class OpenBlackBoardSuccessEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 网盘整理资源界面，进行在线编辑
    /// <summary>
    /// Both an empty list and null are possible payloads; the type rules out neither.
    /// </summary>
    public class EditResourceEvent : CompositePresentationEvent<List<string>> { }
    #endregion

    #region 通知远端电子白板，使远端电子白板截屏到当前用户
    public class CutScreenEvent : CompositePresentationEvent<object> { }
    /// <summary>
    /// Image resolves to System.Windows.Controls.Image through the usings, so the payload is a WPF
    /// control, usable only on the thread that created it.
    /// </summary>
    public class GetCutScreenDataEvent : CompositePresentationEvent<Image> { }
    #endregion

    #region 通知应用内操作裁切截图
    public class StartClipScreenImageEvent : CompositePresentationEvent<object> { }
    public class ClipScreenImageOperateEvent : CompositePresentationEvent<object> { }
    #endregion 

    #region 通知电子白板壳发送当前笔画
    /// <summary>
    /// 发送笔画
    /// </summary>
    public class SendStroksByImEvent : CompositePresentationEvent<object[]> { }
    /// <summary>
    /// 接收笔画
    /// </summary>
    public class ReceiveStroksByImEvent : CompositePresentationEvent<object[]> { }

    #endregion

    #region 发起电子白板共享事件
    public class BlackBoardShareResponseEvent : CompositePresentationEvent<string> { }
    #endregion

    #region 控制电子白板进入共享编辑模式  
    /// <summary>
    /// The Boolean payload switches the mode on or off in one message rather than through two event
    /// types.
    /// </summary>
    public class BlackBoardEditingModeEvent : CompositePresentationEvent<Boolean> { }
    #endregion

    #region 电子白板在线共享好友列表事件
    /// <summary>
    /// A List&lt;object&gt; payload: subscribers must know the element type to cast each item.
    /// </summary>
    public class BlackBoardShareFriendListEvent : CompositePresentationEvent<List<object>> { }

    #endregion

    #region 电子白板在线共享好友在线状态事件
    /// <summary>
    /// Its payload is a Boolean, whereas the single-friend variant below carries a string.
    /// </summary>
    public class BlackBoardShareFriendStatuEvent : CompositePresentationEvent<Boolean> { }
    #endregion

    #region 电子白板在线共享好友在线状态事件（单个好友）
    public class BlackBoardShareFriendStatuOneEvent : CompositePresentationEvent<string> { }
    #endregion

    #region 电子白板在线共享获得ShareID
    public class BlackBoardGetShareIDResponseEvent : CompositePresentationEvent<string> { }
    #endregion
    #region 初始化电子白板在线共享
    public class InitShareBlackBoardEvent : CompositePresentationEvent<string> { }
    #endregion
    #region 电子白板在线共享更新ShareID
    public class BlackBoardUpdateShareIDResponseEvent : CompositePresentationEvent<string> { }
    #endregion
    #region 停止观看某人的在线共享事件 
    public class EndSomeoneWhiteBoardShareEvent : CompositePresentationEvent<string> { }
    #endregion
    /// <summary>
    /// 通知电子白板壳发送cav
    /// </summary>
    #region  发送CAV
    public class SendNewCavByIMEvent : CompositePresentationEvent<object> { }
    /// <summary>
    /// 接收cav
    /// </summary>
    public class ReceiveNewCavByIMEven : CompositePresentationEvent<object> { }

    #endregion

    #region 向对方发送取消共享的指令
    public class CancelShareStroksByImEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 关闭电子白板通知MainWindow
    public class CloseBlackBoardCancelShareEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 开启电子白板，获取剩余空间大小信息
    /// <summary>
    /// GetUseDataEvent and GetUserDataEvent differ by one letter and by payload type (int here,
    /// List&lt;string&gt; below); subscribing to the wrong one compiles but never hears the
    /// intended publisher.
    /// </summary>
    public class GetUseDataEvent : CompositePresentationEvent<int> { }
    #endregion 

    #region 电子白板中IM发送启用鼠标遥控监听状态
    public class SendControlBlackBoardMouseEvent : CompositePresentationEvent<bool> { }
    #endregion 

    #region 电子白板中IM接收启用鼠标遥控监听状态
    public class ReceiveControlBlackBoardMouseEvent : CompositePresentationEvent<object[]> { }
    #endregion 


    #region 获取鼠标坐标
    /// <summary>
    /// How many ints the array holds and which index holds which coordinate is fixed only by
    /// agreement between publisher and subscribers.
    /// </summary>
    public class SendMousePointEvent : CompositePresentationEvent<int[]> { }

    /// <summary>
    /// Same int[] payload as SendMousePointEvent but a separate channel.
    /// </summary>
    public class BlackBoardMouseControllerEvent : CompositePresentationEvent<int[]> { }
    #endregion 

    #region 发送电子白板共享发起人的用户信息
    /// <summary>
    /// The string[] layout is positional, and the receive event below must read it in the same
    /// order.
    /// </summary>
    public class SendBlackBoardShareUserInfoBoxEvent : CompositePresentationEvent<string[]> { }
    #endregion 

    #region 接收并展示电子白板共享发起人的用户信息
    public class ReceiveBlackBoardShareUserInfoEvent : CompositePresentationEvent<string[]> { }
    #endregion 
    #region     电子白板壳加载完成，通知应用内同步画笔配色面板内点击选中及笔画粗细
    public class SynchronizeCheckBoxIMAndBlackBoardEvent : CompositePresentationEvent<Boolean> { }
    #endregion
    #region 电子白板壳通知应用内，等待数据更新信息
    public class GetUserDataEvent : CompositePresentationEvent<List<string>> { }
    #endregion

    #region 主题背景改变事件
    public class ChangeThemeEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 打开应用工具箱-圈点批注
    public class OpenPostilSelectWinEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 打开应用工具箱-绘本
    public class OpenPostilBooksWinEvent : CompositePresentationEvent<object> { }
    #endregion


    #region 智能批注在线刷新课件列表
    public class OnlineRefreshFileEvent : CompositePresentationEvent<object> { }
    #endregion


    public class OnlineEditWebdiskFileEvent : CompositePresentationEvent<object> { }

    /// <summary>
    /// ScreenResolutionChanged and ChangeScreenResolutionEvent are distinct types, so a subscriber
    /// to one is not called for the other.
    /// </summary>
    public class ScreenResolutionChanged : CompositePresentationEvent<object> { }

    /// <summary>
    /// Carries a double, the only floating-point payload in this file.
    /// </summary>
    public class ChangeAPPSize : CompositePresentationEvent<double> { }    
    #region 显示窗口控件
    /// <summary>
    /// Show and hide share the WindowsManageModel payload type, so one model instance can be passed
    /// to both.
    /// </summary>
    public class ShowUserControl : CompositePresentationEvent<WindowsManageModel> { }
    #endregion

    #region 隐藏窗口控件
    public class HideUserControl : CompositePresentationEvent<WindowsManageModel> { }
    #endregion

    #region 通知窗口控件跳转到顶层
    public class UCBringToFront : CompositePresentationEvent<object> { }
    #endregion

    #region 开始截屏事件
    public class StratCaptureScreen : CompositePresentationEvent<object> { }
    #endregion

    #region 截取屏幕完成
    public class CaptureScreenCompleted : CompositePresentationEvent<object> { }
    #endregion

    #region 关闭截取屏幕窗口
    public class CloseCaptureScreenWindow : CompositePresentationEvent<object> { }
    #endregion

    #region 通常窗口控件到空白页
    public class OpenWindowsManage : CompositePresentationEvent<object> { }
    #endregion

    #region  最小化BoardWidget窗口
    /// <summary>
    /// The payload is the UserControl instance itself, not a description of it.
    /// </summary>
    public class MinUserControl : CompositePresentationEvent<UserControl> { }
    #endregion

    #region 通常窗口控件加载完成
    public class UCLoadCompleted : CompositePresentationEvent<UserControl> { }
    #endregion

    #region 电子白板正在绘图中，不能最小化
    /// <summary>
    /// A bool payload lets one event both set and clear the drawing state.
    /// </summary>
    public class BladkBoardDrawing : CompositePresentationEvent<bool> { }
    #endregion

    #region 检查电子白板是否保存
    public class CheckBlackBoardIsSavedEvent : CompositePresentationEvent<Object> { }
    #endregion

    #region 修改屏幕分辨率
    public class ChangeScreenResolutionEvent : CompositePresentationEvent<Object> { }
    #endregion

    #region 备课界面圈点批注
    public class StartPostilFromPrepareLessionsEvent : CompositePresentationEvent<object[]> { }
    #endregion
    #region 关闭loading遮罩
    public class StopLoadingMaskEvent : CompositePresentationEvent<object> { }
    #endregion

    #region 开启用户权限过滤实施启动即时通讯
    public class StartIMEvent : CompositePresentationEvent<object> { }

    /// <summary>
    /// Positional object[] payload, read by index the same way as the other array events.
    /// </summary>
    public class NoticeIMEvent : CompositePresentationEvent<object[]> { }
    #endregion

    public class ShowIMWidnowEvent : CompositePresentationEvent<object> { }


    /// <summary>
    /// Object payload, so subscribers react to the publish itself rather than to any data.
    /// </summary>
    public class ShowBDImportEntrance : CompositePresentationEvent<object> { }
}
