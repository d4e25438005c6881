using System;

namespace GrapeCity.Forguncy.CellTypes
{
    [Flags]
    public enum PageScope
    {
        None = 0x0,

        /// <summary>
        /// 正常PC页面
        /// </summary>
        NormalPCPage = 0x1,

        /// <summary>
        /// 正常手机页面
        /// </summary>
        NormalMobilePage = 0x2,

        /// <summary>
        /// PC 母版
        /// </summary>
        MasterPCPage = 0x4,

        /// <summary>
        /// 手机 母版
        /// </summary>
        MasterMobilePage = 0x8,

        /// <summary>
        /// 模板页面编辑模式下
        /// </summary>
        TemplatePCPage = 0x10,

        /// <summary>
        /// 手机模板页面
        /// </summary>
        TemplateMobilePage = 0x20,

        /// <summary>
        /// Equals NormalPCPage | MasterPCPage | TemplatePCPage: 0x1 + 0x4 + 0x10 = 0x15. Update
        /// this value if another PC scope bit is added.
        /// </summary>
        AllPCPage = 0x15,

        /// <summary>
        /// Equals NormalMobilePage | MasterMobilePage | TemplateMobilePage: 0x2 + 0x8 + 0x20 =
        /// 0x2A.
        /// </summary>
        AllMobilePage = 0x2A,

        AllNormalPage = 0x3,

        AllMasterPage = 0xC,

        AllTemplatePage = 0x30,

        /// <summary>
        /// All six single bits combined, 0x15 | 0x2A = 0x3F, so AllPCPage and AllMobilePage
        /// together equal AllPage.
        /// </summary>
        AllPage = 0x3F
    }
}
