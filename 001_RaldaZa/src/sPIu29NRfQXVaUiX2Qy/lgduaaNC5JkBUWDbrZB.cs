using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace sPIu29NRfQXVaUiX2Qy
{
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class lgduaaNC5JkBUWDbrZB {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal lgduaaNC5JkBUWDbrZB() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created on first access and then cached in the static field, so
                // later getters reuse the same instance for the assembly.
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("sPIu29NRfQXVaUiX2Qy.lgduaaNC5JkBUWDbrZB", typeof(lgduaaNC5JkBUWDbrZB).Assembly);
                return (global::System.Resources.ResourceManager)resourceMan;
            }
        }
        
        /// <summary>
        ///   重写当前线程的 CurrentUICulture 属性，对
        ///   使用此强类型资源类的所有资源查找执行重写。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // A null value here, which is the state until a caller assigns one, makes every
                // lookup fall back to the current thread's CurrentUICulture.
                return ((global::System.Globalization.CultureInfo)(resourceCulture));
            }
            set {
                // Setting this changes the culture for every getter in the class, process-wide,
                // because the field is static and is not tied to a thread.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap _1_平板_工程量计算表 {
            get {
                // The key must match the .resx entry name exactly. The property name carries a
                // leading underscore only because a C# identifier cannot start with a digit, while
                // the resource key itself starts with "1".
                object obj = ResourceManager.GetObject("1_平板_工程量计算表", resourceCulture);
                // GetObject returns null when no culture in the fallback chain has this key, so
                // the property then yields null. A resource of another type makes the cast throw
                // InvalidCastException.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap _1_平板_工程量清单 {
            get {
                object obj = ResourceManager.GetObject("1_平板_工程量清单", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap _1_平板_工程量清单数据 {
            get {
                object obj = ResourceManager.GetObject("1_平板_工程量清单数据", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap _1_平板_工程量清单数据项目编码合并重复 {
            get {
                object obj = ResourceManager.GetObject("1_平板_工程量清单数据项目编码合并重复", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap _1_平板_工程量清单数据按编码规则补充编码删除禁用项 {
            get {
                object obj = ResourceManager.GetObject("1_平板_工程量清单数据按编码规则补充编码删除禁用项", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap _1_平板_工程量清单数据项目编码屏蔽索引 {
            get {
                object obj = ResourceManager.GetObject("1_平板_工程量清单数据项目编码屏蔽索引", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap _2_平板_施工方案_分部分项措施费审批表 {
            get {
                // Keys with numeric prefixes and underscores are passed through unchanged. Only
                // the property name gains a leading underscore.
                object obj = ResourceManager.GetObject("2_平板_施工方案_分部分项措施费审批表", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap _2_平板_施工方案_分部分项审批表 {
            get {
                object obj = ResourceManager.GetObject("2_平板_施工方案_分部分项审批表", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap _2_平板_施工方案_施工组织设计措施项目审批表 {
            get {
                object obj = ResourceManager.GetObject("2_平板_施工方案_施工组织设计措施项目审批表", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap _2_平板_施工方案_施工组织设计措施项目审批表2 {
            get {
                object obj = ResourceManager.GetObject("2_平板_施工方案_施工组织设计措施项目审批表2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap _2_平板_施工方案措施费审批表 {
            get {
                object obj = ResourceManager.GetObject("2_平板_施工方案措施费审批表", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap _3_平板_工程量清单编码整理 {
            get {
                object obj = ResourceManager.GetObject("3_平板_工程量清单编码整理", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap _3_平板_土石方计算表 {
            get {
                object obj = ResourceManager.GetObject("3_平板_土石方计算表", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap edit {
            get {
                object obj = ResourceManager.GetObject("edit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap grid {
            get {
                object obj = ResourceManager.GetObject("grid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap layout {
            get {
                object obj = ResourceManager.GetObject("layout", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap saveas {
            get {
                object obj = ResourceManager.GetObject("saveas", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Ư绑定数据库 {
            get {
                // The leading character is part of the resource key, so the key must keep it for
                // the lookup to succeed.
                object obj = ResourceManager.GetObject("Ư绑定数据库", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Ư打开数据库 {
            get {
                object obj = ResourceManager.GetObject("Ư打开数据库", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 下载图标 {
            get {
                object obj = ResourceManager.GetObject("下载图标", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 临时view {
            get {
                object obj = ResourceManager.GetObject("临时view", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 信使 {
            get {
                object obj = ResourceManager.GetObject("信使", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 删除清单数据格式 {
            get {
                object obj = ResourceManager.GetObject("删除清单数据格式", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 图册批量导出 {
            get {
                object obj = ResourceManager.GetObject("图册批量导出", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表删除项 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表删除项", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表删除项2 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表删除项2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表相似项目查看 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表相似项目查看", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表相似项目查看2 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表相似项目查看2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目换算项目增添 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表项目换算项目增添", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目换算项目增添2 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表项目换算项目增添2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目换算项目增添3 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表项目换算项目增添3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目换算项目增添4 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表项目换算项目增添4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目增添 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表项目增添", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目增添2 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表项目增添2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目增添3 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表项目增添3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目增添4 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表项目增添4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目增添5 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表项目增添5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目增添6 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表项目增添6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目增添7 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表项目增添7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目增添8 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表项目增添8", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目增添9 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表项目增添9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表增添下级项目01 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表增添下级项目01", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表增添下级项目02 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表增添下级项目02", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表增添下级项目03 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表增添下级项目03", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表增添下级项目04 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表增添下级项目04", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表增添下级项目05 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表增添下级项目05", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表增添下级项目06 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表增添下级项目06", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表增添下级项目07 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表增添下级项目07", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表增添下级项目08 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表增添下级项目08", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表增添下级项目09 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表增添下级项目09", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表增添下级项目10 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表增添下级项目10", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表增添下级项目11 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表增添下级项目11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表增添下级项目12 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表增添下级项目12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表增添下级项目13 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表增添下级项目13", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表增添下级项目14 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表增添下级项目14", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间项排序 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间项排序", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间项排序2 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间项排序2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间项排序3 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间项排序3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间项排序4 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间项排序4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间项排序5 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间项排序5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间项排序6 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间项排序6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间项排序7 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间项排序7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间项排序8 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间项排序8", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间项排序9 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间项排序9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间项删除 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间项删除", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间项删除2 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间项删除2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间项删除3 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间项删除3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间项删除4 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间项删除4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间项删除5 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间项删除5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间项删除6 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间项删除6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间项删除7 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间项删除7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间项删除8 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间项删除8", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间项删除9 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间项删除9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加01 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加01", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加02 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加02", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加03 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加03", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加04 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加04", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加05 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加05", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加06 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加06", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加07 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加07", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加08 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加08", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加09 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加09", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加10 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加10", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加11 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加12 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加13 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加13", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加14 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加14", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加15 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加15", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加16 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加17 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加17", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加18 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加18", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加19 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加19", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加20 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加20", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表中间级添加21 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表中间级添加21", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表增添工具 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表增添工具", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表增添工具2 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表增添工具2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表直接升级 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表直接升级", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表直接降级 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表直接降级", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表直接降级2 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表直接降级2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表直接降级3 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表直接降级3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表直接降级4 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表直接降级4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目反选 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表项目反选", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目反选项 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表项目反选项", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目增添数量0 {
            get {
                // Suffixed keys such as this one and its neighbours are separate resource entries.
                // Each suffix must exist in the .resx file under the same spelling.
                object obj = ResourceManager.GetObject("工程量计算表项目增添数量0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目增添数量1 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表项目增添数量1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目增添数量2 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表项目增添数量2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查找类似 (Icon) 的 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap 工程量计算表项目增添数量3 {
            get {
                object obj = ResourceManager.GetObject("工程量计算表项目增添数量3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
