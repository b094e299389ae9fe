/*
 * Holds MainForm's layout constants, runtime sizing fields, selection state and a preset set of
 * addin commands, plus startup setup for configuration and language tables. InitAndLoadConfiger
 * builds config file paths under combinedPath and removes an old settings file. It then runs the
 * setup steps in a fixed order, starting with UpdateMaxButtons before any app, addin, style or
 * drag settings load. CheckAndUpdateLanguageMappings first adds language codes to LangMap through
 * EnsureLangMapping. It then gives every translation dictionary, and its reverse counterpart, an
 * "sl" entry copied from "en" through EnsureDictKey, logging any exception instead of rethrowing
 * it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Win32;
using System.IO;

namespace SWQuickPanel
{
    public partial class MainForm
    {
        #region 全局常量定义
        private const int MAX_APPS_PER_PAGE = 10; // 程序每页显示数量
        private const int APP_ICON_SIZE = 22; // 应用图标显示大小（像素）
        /// <summary>
        /// Unlike the two constants above, these are instance fields, so icon size and circle
        /// diameter can change at runtime.
        /// </summary>
        private int ICON_SIZE = 50;   // 用于挂件显示图标显示的大小默认50像素
        private int CIRCLE_SIZE = 28; // 控制程序图标挂件显示直径大小
        private Point originalFolderPosition; // OpenFolderCategory()使用，保存切换打开文件夹时起始位置
        private Point startPos; // 保存拖图标的起始位置
        /// <summary>
        /// These fields have no initialiser, so they start at zero or an empty Point until code
        /// elsewhere assigns them.
        /// </summary>
        private Point CIRCLE_OFFSET; // 圆形窗口与图标差值
        private int BUTTON_HEIGHT;   // 按钮高度
        private int MAX_BUTTONS;     // 挂件显示的最大按钮数
        private int ANGLE_STEP;      // 功能项目按钮随机角度的递增步长
        private int MOVE_STEP;       // 功能项目按钮随机角度移动步长
        private bool isDraggingIcon = false; // 拖操作

        // 存储用户选中的命令ID集合
        private HashSet<int> selectedCommands = new HashSet<int>();

        // 添加字段来跟踪当前页码
        private int currentAppPage = 0;

        /// <summary>
        /// 自定义右侧挂件按钮的显示命令集合（使用AddinCommand结构体）
        /// 初始值为一套预设命令，用户可通过配置覆盖
        /// </summary>
        HashSet<AddinCommand> selectedSpawnCommands = new HashSet<AddinCommand>
        {
            new AddinCommand(163), // 【机械**】生成赋予机械特性 
            new AddinCommand(165), // 【凹模仁**】生成赋予凹模仁特性 
            new AddinCommand(164), // 【镜像图块**】生成获取镜像图块特性 
            new AddinCommand(168), // 【褶皱**】生成褶皱特性 
	        new AddinCommand(170), // 【封口板**】生成封口板特性 
	        new AddinCommand(159), // 【插穿面**】生成赋予插穿面特性 
	        new AddinCommand(162), // 【反腔**】生成赋予反腔特性 
	        new AddinCommand(172), // 【电极**】生成赋予电极特性 
	        new AddinCommand(171), // 【镶块**】生成赋予镶块特性 
	        new AddinCommand(149), // 【MO*自*】添加标准特征 
	        new AddinCommand(151), // 【隔网孔*自*】添加隔网孔 
	        new AddinCommand(212), // 【失踪线*自*】添加失踪相切线 
	        new AddinCommand(169), // 【演示*自*】显示属性 
	        new AddinCommand(173), // 【刮走*自*】隐藏属性
        };

        /// <summary>
        /// 初始化并加载用户配置
        /// </summary>
        public void InitAndLoadConfiger()
        {
            // 保存配置路径
            folderCategoriesFile = Path.Combine(combinedPath, "AppFolderCategoryItems.txt");
            // The watermark settings file sits in the same folder as the folder-category file.
            watermarkSettingsFile = Path.Combine(combinedPath, "watermarkSettingsFile.txt");

            // 显示挂件位置配置文件路径
            string dirPath = Path.GetDirectoryName(folderCategoriesFile);
            // GetDirectoryName of a path just combined from combinedPath yields that same folder,
            // so DisplayPosition.txt also lands beside the other two files.
            this.displayPositionFile = Path.Combine(dirPath, "DisplayPosition.txt");

            // 删除旧版配置文件
            if (File.Exists(Path.Combine(combinedPath, "QuickPanelSettings.txt")))
                File.Delete(Path.Combine(combinedPath, "QuickPanelSettings.txt"));
            // 加载图标大小支持的最大数量（依赖于图标尺寸）
            UpdateMaxButtons();

            // 初始化应用程序页配置
            InitFilePathSetting();
            // App settings are saved again straight after they are initialised, before the addin,
            // style and drag settings are loaded.
            InitializeAppSettings();
            SaveAppSettings();

            // 初始化挂件按钮功能配置
            InitAddinSettings();

            // 初始化样式配置
            InitStyleSettings();

            // 初始化便捷盒配置
            InitDragAddinSettings();
        }

        /// <summary>
        /// 工具方法：检查并确保LangMap中包含指定代码的映射
        /// </summary>
        /// <param name="code">语言代码</param>
        /// <param name="mappedLanguage">如果没有映射时要设置的值，若为null则使用code</param>
        /// <returns>是否新增了映射</returns>
        private bool EnsureLangMapping(string code, string mappedLanguage = null)
        {
            // A null or empty code adds nothing and returns false. A whitespace-only code passes
            // this check, trims to "" and is then stored as an empty key.
            if (string.IsNullOrEmpty(code)) return false;
            // Normalising first makes " TW " and "tw" the same key.
            string key = code.ToLower().Trim();
            // An existing mapping is never overwritten, so a value already in LangMap wins over
            // the one passed here.
            if (LangMap.ContainsKey(key)) return false;
            // 如果没有指定映射值，则使用规范化代码本身作为映射值
            LangMap[key] = mappedLanguage ?? key;
            // The callers shown here ignore this result.
            return true;
        }

        /// <summary>
        /// 工具方法：确保关键字典中有指定语言的键
        /// </summary>
        /// <param name="dict">目标字典</param>
        /// <param name="key">要确保存在的键</param>
        /// <param name="fallbackDict">用于回退的字典</param>
        /// <param name="fallbackKey">回退字典中的键</param>
        /// <returns>是否新增了键</returns>
        private bool EnsureDictKey<T>(Dictionary<string, T> dict, string key, Dictionary<string, T> fallbackDict, string fallbackKey)
        {
            if (dict == null) return false;
            // A null key gives a null lowerKey through the null-conditional calls, which the next
            // check treats as empty.
            string lowerKey = key?.ToLower()?.Trim();
            // Reached for an empty key or one already present. In those cases the only change
            // possible is adding fallbackKey under its own name.
            if (string.IsNullOrEmpty(lowerKey) || dict.ContainsKey(lowerKey))
            {
                // 如果key存在于fallbackDict中但不存在于dict中，则添加
                if (fallbackDict != null && !string.IsNullOrEmpty(fallbackKey) && 
                    fallbackDict.ContainsKey(fallbackKey) && !dict.ContainsKey(fallbackKey))
                {
                    // When dict and fallbackDict are the same object, as in every call below, this
                    // branch cannot run, because the key would have to be both present and absent.
                    dict[fallbackKey] = fallbackDict[fallbackKey];
                    return true;
                }
                return false;
            }
                
            // 尝试从回退字典获取值
            if (fallbackDict != null && !string.IsNullOrEmpty(fallbackKey) && fallbackDict.ContainsKey(fallbackKey))
            {
                // Example: with "sl" missing and "en" present in appCategoryMap,
                // appCategoryMap["sl"] receives the "en" value and the line below logs it.
                dict[lowerKey] = fallbackDict[fallbackKey];
                // Only this branch logs; the other paths that add an entry do so silently.
                App.DebugLogger.WriteLine($"为'{lowerKey}'添加翻译项，使用{fallbackKey}的翻译");
                return true;
            }
            
            // 如果没有找到回退，使用英文键的值
            if (!dict.ContainsKey("en"))
            {
                // 如果没有英文，使用键本身作为值
                dict[lowerKey] = (T)(object)lowerKey;
            }
            else
            {
                // Reached only when the fallback lookup failed. If "en" is also missing, the
                // branch above stores the key text itself, a cast that succeeds only when T is
                // string or object.
                dict[lowerKey] = dict["en"];
            }
            // Every path that gets past the early checks writes lowerKey, so true means a new
            // entry was added.
            return true;
        }

        /// <summary>
        /// 检查并更新语言映射配置
        /// </summary>
        public void CheckAndUpdateLanguageMappings()
        {
            // The calls run in sequence, so an exception partway stops the remaining ones, while
            // entries added before it stay in place.
            try
            {
                // 先确保所有语言代码都有映射
                // 1. SolidWorks中常见的语言代码
                EnsureLangMapping("sl", "sl");        // 斯洛文尼亚语
                // Unlike most codes here, which map to themselves, "tw" maps to "zh-TW". Because
                // existing keys are kept, an earlier "tw" mapping is left unchanged.
                EnsureLangMapping("tw", "zh-TW");     // 繁体中文（台湾）
                EnsureLangMapping("hu", "hu");       // 匈牙利语
                EnsureLangMapping("ru", "ru");        // 俄语
                EnsureLangMapping("it", "it");        // 意大利语
                EnsureLangMapping("fr", "fr");        // 法语
                EnsureLangMapping("pl", "pl");        // 波兰语
                EnsureLangMapping("cs", "cs");        // 捷克语
                EnsureLangMapping("de", "de");        // 德语
                EnsureLangMapping("pt", "pt");        // 葡萄牙语
                EnsureLangMapping("tr", "tr");        // 土耳其语
                EnsureLangMapping("sk", "sk");        // 斯洛伐克语

                // 2. 一些亚洲语言
                EnsureLangMapping("cu", "zh");        // 可能是中文的变体
                // "ct" is mapped to the same target as "tw", while "cu" maps to "zh".
                EnsureLangMapping("ct", "zh-TW");     // 可能是繁体中文

                // 3. 处理"sl"语言代码的特殊情况
                EnsureDictKey(appItemFileMap, "sl", appItemFileMap, "en");
                // Each call passes the same dictionary as its own fallback. It therefore adds "sl"
                // from "en" only when "sl" is missing and "en" exists, and otherwise leaves the
                // dictionary unchanged.
                EnsureDictKey(appCategoryMap, "sl", appCategoryMap, "en");
                EnsureDictKey(appCommandMap, "sl", appCommandMap, "en");
                EnsureDictKey(groupNamesMap, "sl", groupNamesMap, "en");
                EnsureDictKey(themeItemTextMap, "sl", themeItemTextMap, "en");
                EnsureDictKey(themeCategoryMap, "sl", themeCategoryMap, "en");
                EnsureDictKey(appStyleCategoryMap, "sl", appStyleCategoryMap, "en");
                EnsureDictKey(msgMap, "sl", msgMap, "en");
                EnsureDictKey(dllDisplayNameMap, "sl", dllDisplayNameMap, "en");
                EnsureDictKey(buttonCategoryMap, "sl", buttonCategoryMap, "en");
                EnsureDictKey(commandNameMap, "sl", commandNameMap, "en");
                
                // 4. 确保反向映射存在
                EnsureDictKey(appItemFileMapReverse, "sl", appItemFileMapReverse, "en");
                // The reverse dictionaries get the same "sl"-from-"en" treatment, so lookups in
                // both directions find a Slovenian entry.
                EnsureDictKey(appCategoryMapReverse, "sl", appCategoryMapReverse, "en");
                EnsureDictKey(appCommandMapReverse, "sl", appCommandMapReverse, "en");
                EnsureDictKey(groupNamesMapReverse, "sl", groupNamesMapReverse, "en");
                EnsureDictKey(themeItemMapReverse, "sl", themeItemMapReverse, "en");
                EnsureDictKey(themeCategoryMapReverse, "sl", themeCategoryMapReverse, "en");
                EnsureDictKey(appStyleCategoryMapReverse, "sl", appStyleCategoryMapReverse, "en");
                EnsureDictKey(message, "sl", message, "en");
                EnsureDictKey(dllDisplayNameMapReverse, "sl", dllDisplayNameMapReverse, "en");
                EnsureDictKey(buttonCategoryMapReverse, "sl", buttonCategoryMapReverse, "en");
                EnsureDictKey(commandNameMapReverse, "sl", commandNameMapReverse, "en");
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so startup goes on even if some mappings
                // were not added.
                App.DebugLogger.LogException(ex, "CheckAndUpdateLanguageMappings");
            }
        }
        #endregion
    }
}
