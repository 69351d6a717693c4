/*
 * Reads menu actions from an XML file and returns the ones marked visible. The constructor calls
 * Load, which builds one ActionExt for each Actions child of the root element.
 * GetVisibleActionExts filters the list again on each call, so Visible changes made at run time
 * show up on the next call.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 用定制菜单显示的方式来显示主窗口的功能
    /// 根据该文件确认哪个功能可以显示。
    /// 运行代码中可以通过修改<see cref="ActionExt.Visible"/>
    /// 来设置某个功能显示或者不显示。默认不显示
    /// </summary>
    public class ActionExtConifg
    {
        private List<ActionExt> autoActionExts;
        /// <summary>
        /// 指定要加载的xml文件
        /// </summary>
        /// <param name="path"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActionExtConifg(
            string path)
        {
            Load(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Load(string path)
        {
            // The list is created before the file check, so a missing file gives an empty list
            // rather than null.
            autoActionExts = new List<ActionExt>();

            // 如果文件不存在，那么本来就没什么好加载的。
            if (!File.Exists(path))
                return;

            // 加载模块信息并且保存在autoActionExts对象中。
            foreach (var e in XElement.Load(path).Elements("Actions"))
            {
                // 加载每个模块。
                autoActionExts.Add(new ActionExt(e));
            }
        }

        /// <summary>
        /// 获得可以显示的功能列表。
        /// </summary>
        /// <returns><see cref="autoActionExts"/>中Visible为true的。</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ActionExt> GetVisibleActionExts()
        {
            // 找出Visible为true的。
            return autoActionExts.Where(x => x.Visible)
                // 把x取出。
                .Select(x => x)
                // 执行获取列表。
                .ToList();
        }
    }
}
