using System;

namespace BrataTix.Common.Enum
{
    /// <summary>
    /// Feature codes are grouped by thousands. The leading digit gives the area and the rest gives
    /// the item within it, so 2003 is item 3 of the web disk block (2000) and 6008 is item 8 of the
    /// experiment block (6000). The blocks are 1000 login, 2000 web disk, 3000 blackboard, 4000
    /// apps, 5000 tools, 6000 experiments, 7000 personal center and 8000 version history. Every
    /// value is written out, so reordering members changes nothing, but renumbering one turns it
    /// into a different code. A new member should take the next free number in its own block, and
    /// each block has room for 1000 items before it reaches the next. No member has the value 0, so
    /// default(FunNameEnum) and a failed Enum.TryParse both yield a value that names no feature.
    /// Check Enum.IsDefined before trusting a cast from an int.
    /// </summary>
    public enum FunNameEnum
    {
        #region 登录相关
        /// <summary>
        /// 登录
        /// </summary>
        fun_Login = 1000,
        /// <summary>
        /// 退出登录
        /// </summary>
        fun_LogOff = 1001,
        /// <summary>
        /// 注册
        /// </summary>
        fun_Registor = 1002,
        /// <summary>
        /// 重新获取登录密码
        /// </summary>
        fun_ReGetPSW = 1003,
        #endregion

        #region 云盘相关
        /// <summary>
        /// 进入云盘
        /// </summary>
        fun_WebDisk = 2000,
        /// <summary>
        /// 上传
        /// </summary>
        fun_WebDiskUpLoad = 2001,
        /// <summary>
        /// 下载
        /// </summary>
        fun_WebDiskDownLoad = 2002,
        /// <summary>
        /// 移动
        /// </summary>
        fun_WebDiskMove = 2003,
        /// <summary>
        /// 重命名
        /// </summary>
        fun_WebDiskRename = 2004,
        /// <summary>
        /// 搜索
        /// </summary>
        fun_WebDiskSearch = 2005,
        /// <summary>
        /// 预览文件
        /// </summary>
        fun_WebDiskPeview = 2006,
        /// <summary>
        /// 编辑ISF文件
        /// </summary>
        fun_WebDislEditISF = 2007,
        /// <summary>
        /// 列表形式
        /// </summary>
        fun_WebDiskListMode = 2008,
        /// <summary>
        /// 图片形式
        /// </summary>
        fun_WebDiskPicMode = 2009,
        /// <summary>
        /// 筛选
        /// </summary>
        fun_WebDiskFilter = 2010,
        #endregion
        #region 黑板相关
        /// <summary>
        /// 进入黑板
        /// </summary>
        fun_BlackBoard = 3000,
        /// <summary>
        /// 黑板另存为
        /// </summary>
        fun_BlackSaveAll = 3001,
        /// <summary>
        /// 保存的课程
        /// </summary>
        fun_BlackSaveItem = 3002,
        /// <summary>
        /// 黑板全部删除
        /// </summary>
        fun_BlackDeleteAll = 3003,
        /// <summary>
        /// 删除其他
        /// </summary>
        fun_BlackDeleteItem = 3004,
        /// <summary>
        /// 黑板重命名
        /// </summary>
        fun_BlackRename = 3005,
        /// <summary>
        /// 画线段
        /// </summary>
        fun_BlackLine = 3006,
        /// <summary>
        /// 画圆形
        /// </summary>
        fun_BlackElipse = 3007,
        /// <summary>
        /// 画矩形
        /// </summary>
        fun_BlackRectangle = 3008,
        #endregion
        #region 应用相关
        /// <summary>
        /// 增加应用
        /// </summary>
        fun_AppAdd = 4000,
        /// <summary>
        /// 卸载应用
        /// </summary>
        fun_AppUninstall = 4001,
        /// <summary>
        /// 模拟按器
        /// </summary>
        fun_AppSimulation = 4002,
        #endregion
        #region 工具相关
        /// <summary>
        /// 计算器
        /// </summary>
        fun_ToolCalculator = 5000,
        /// <summary>
        /// 记事本
        /// </summary>
        fun_ToolNotePad = 5001,
        /// <summary>
        /// 画图板
        /// </summary>
        fun_ToolMsPaint = 5002,
        /// <summary>
        /// 日历
        /// </summary>
        fun_ToolCalendar = 5003,
        /// <summary>
        /// 字典
        /// </summary>
        fun_ToolDictionnary = 5004,
        /// <summary>
        /// 朝代
        /// </summary>
        fun_ToolDynasty = 5005,
        /// <summary>
        /// 地图
        /// </summary>
        fun_ToolMap = 5006,
        /// <summary>
        /// 九九乘法
        /// </summary>
        fun_ToolMultiplication = 5007,
        /// <summary>
        /// 元素周期表
        /// </summary>
        fun_ToolPeriodic = 5008,
        /// <summary>
        /// 翻译
        /// </summary>
        fun_ToolTraslation = 5009,
        /// <summary>
        /// 单位换算
        /// </summary>
        fun_ToolConversion = 5010,
        /// <summary>
        /// 天气预报
        /// </summary>
        fun_ToolWeatherReport = 5011,
        /// <summary>
        /// 写字板
        /// </summary>
        fun_ToolWordPad = 5012,
        #endregion
        #region 实验相关
        /// <summary>
        /// 初中物理
        /// </summary>
        fun_ExperimentJuniorPhysical = 6000,
        /// <summary>
        /// 初中化学
        /// </summary>
        fun_ExperimentJuniorChemical = 6001,
        /// <summary>
        /// 初中生物
        /// </summary>
        fun_ExperimentJuniorBiological = 6002,
        /// <summary>
        /// 高中物理
        /// </summary>
        fun_ExperimentHighPhysical = 6003,
        /// <summary>
        /// 高中化学
        /// </summary>
        fun_ExperimentHighChemical = 6004,
        /// <summary>
        /// 高中生物
        /// </summary>
        fun_ExperimentHighBiological = 6005,
        /// <summary>
        /// 幼儿科学
        /// </summary>
        fun_ExperimentYoungScience = 6006,
        /// <summary>
        /// 小学科学
        /// </summary>
        fun_ExperimentPrimaryScience =6007,
        /// <summary>
        /// 卡诺图
        /// </summary>
        fun_ExperimentKarnaugh = 6008,
        /// <summary>
        /// 逻辑简化
        /// </summary>
        fun_ExperimentLogic = 6009,
        /// <summary>
        /// 电路图形变换
        /// </summary>
        fun_ExperimentGeometric = 6010,
        #endregion
        #region 窗口点击相关
        /// <summary>
        /// 个人中心
        /// </summary>
        fun_PersonalCenter = 7000,
        /// <summary>
        /// 版本履历
        /// </summary>
        fun_VersionHistory =8000
        #endregion
    }
}
