using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;

namespace ResultsGrid
{
    /// <summary>
    /// 特征查找：在当前工程中找出同名清单已填的项目特征，每条清单一组
    /// </summary>
    public static class GcFindEngine
    {
        public static IEnumerable<TzGroup> GetTzGroup(string groupName)
        {
            Document doc = (RaldaZa.Framework.Core.AppUtils.GoldAppWorkspace as RaldaZa.QD2013.IAppWorkspace)?.ActiveDocumentWorkspace?.Document;
            if (doc == null || string.IsNullOrEmpty(groupName))
                return null;
            return doc.GetXmItems(true)
                .Where(x => x.Name == groupName)
                .Select(x => new TzGroup(x.XmTz.XmTzItems.Where(t => !string.IsNullOrEmpty(t.Value)).Select(t => new FindItem { Mc = t.Name, Nr = t.Value })))
                .Where(g => g.Count > 0)
                .ToList();
        }
    }

    /// <summary>
    /// 一条清单的一组特征
    /// </summary>
    public class TzGroup : IEnumerable<FindItem>
    {
        private readonly List<FindItem> items;

        public TzGroup(IEnumerable<FindItem> items)
        {
            this.items = items.ToList();
        }

        public int Count => items.Count;

        /// <summary>
        /// 每条特征一行
        /// </summary>
        public string GetLines()
        {
            return string.Join("\r\n", items.Select(t => t.GerNameValue()));
        }

        public IEnumerator<FindItem> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// 一条特征：名称与内容
    /// </summary>
    public class FindItem
    {
        public string Mc { get; set; }

        public string Nr { get; set; }

        public string GerNameValue()
        {
            return Mc + ":" + Nr;
        }
    }
}
