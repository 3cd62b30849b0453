namespace Common.Public.Enums
{
    /// <summary>
    /// Operations on unit boards and cabinets. No member has an explicit value, so each number
    /// comes from declaration order. Inserting, removing or reordering members changes the number
    /// of every later member. Any stored or serialized integer would then map to another operation,
    /// and Newtonsoft.Json writes enums as integers unless told otherwise.
    /// </summary>
    public enum ScreenOperationType
    {
        /// <summary>
        /// 新建单元板
        /// </summary>
        NewBuildScreen,
        /// <summary>
        /// 编辑单元板
        /// </summary>
        EditScreen,
        /// <summary>
        /// 新建柜子
        /// </summary>
        NewBuildCabinet,
        /// <summary>
        /// 编辑柜子
        /// </summary>
        EditCabinet,
        /// <summary>
        /// 引入柜子
        /// </summary>
        ImportCabinet,
        /// <summary>
        /// 保存单元板文件
        /// </summary>
        SaveScreenFile,
        /// <summary>
        /// 配置文件转换（*.Rcfgx 转为  *.xml 和匹配文件）
        /// </summary>
        RcfgxConvert,
        /// <summary>
        /// 图像调整
        /// </summary>
        PixelEditParms,
        /// <summary>
        /// 显示柜子
        /// </summary>
        ShowCabinet,
        /// <summary>
        /// 同步至库
        /// </summary>
        SynchronizeToLib,
        /// <summary>
        /// 导出控制卡配置
        /// </summary>
        ExportCabinet,
        /// <summary>
        /// 调整窗体显示大小
        /// </summary>
        ResizeWindow,
        /// <summary>
        /// 修改分组
        /// </summary>
        ChangeBin,
        /// <summary>
        /// 获取坐标
        /// </summary>
        GetPixelPoint,
        /// <summary>
        /// 显示亮线
        /// </summary>
        ShowLightLine,
    }
}
