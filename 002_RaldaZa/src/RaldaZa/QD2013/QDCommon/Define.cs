/*
 * Describes a main-window layout as a tree of plain data objects: a MainLayout holds an
 * application button, a file button and a toolbar; the toolbar holds categories, each category
 * holds pages, each page holds groups, and each group holds items. Every list-valued property
 * creates an empty list on first read, so callers can enumerate it without a null check. Because
 * Item derives from Group, an item also carries its own ItemList, so items can nest. The types
 * hold data only, with no behaviour beyond these lazy defaults.
 */
#pragma warning disable
using System;
using System.Collections.Generic;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 主界面布局类
    /// </summary>
    public class MainLayout
    {
        /// <summary>
        /// 投标按钮
        /// </summary>
        public AppButton AppButton { get; set; }

        /// <summary>
        /// 投标工具栏
        /// </summary>
        public ToolBar ToolBar { get; set; }

        /// <summary>
        /// 投标文件
        /// </summary>
        public FileButton FileButton { get; set; }

        /// <summary>
        /// Creates and stores a ToolBar on first read if none was assigned, so later reads and the
        /// ToolBar property return the same instance; FileButton has no such accessor and stays
        /// null until it is set.
        /// </summary>
        public ToolBar LeftToolBar { get { return ToolBar ?? (ToolBar = new ToolBar()); } }

        /// <summary>
        /// Uses the same lazy creation for AppButton but exposes it through its ButtonItem base, so
        /// callers reach only ItemList; the created object is stored back into AppButton.
        /// </summary>
        public ButtonItem WebButtonBar { get { return AppButton ?? (AppButton = new AppButton()); } }
    }

    /// <summary>
    /// 按钮条目类
    /// </summary>
    public class ButtonItem
    {
        private List<Item> itemList;

        public List<Item> ItemList
        {
            get 
            {
                // A null backing field, whether never set or set to null through the setter, is
                // replaced here by a new empty list, so this getter never returns null.
                if (itemList == null)
                {
                    itemList = new List<Item>();
                }
                return itemList; 
            }
            set { itemList = value; }
        }
    }

    /// <summary>
    /// 工具栏
    /// </summary>
    public class ToolBar
    {
        private List<Category> categoryList;

        public List<Category> CategoryList
        {
            get
            {
                if (categoryList == null)
                {
                    categoryList = new List<Category>();
                }
                return categoryList;
            }
            set { categoryList = value; }
        }
    }

    /// <summary>
    /// 应用程序按钮
    /// </summary>
    public class AppButton : ButtonItem
    {

    }

    /// <summary>
    /// 文件按钮
    /// </summary>
    public class FileButton : ButtonItem
    {

    }

    /// <summary>
    /// 类别 对应工具栏项，分成【工程号录】【招投标管理】等几项
    /// </summary>
    public class Category
    {
        private List<Page> pageList;

        private string name;

        public List<Page> PageList
        {
            get 
            {
                if (pageList == null)
                {
                    pageList = new List<Page>();
                }
                return pageList; 
            }
            set { pageList = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }

    /// <summary>
    /// 页标签
    /// </summary>
    public class Page
    {
        private List<Group> groupList;

        private string name;
        private string caption;

        public List<Group> GroupList
        {
            get 
            {
                if (groupList == null)
                {
                    groupList = new List<Group>();
                }

                return groupList; 
            }
            set { groupList = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        /// <summary>
        /// This is a read-only alias of Caption, because Page has no separate text field.
        /// </summary>
        public string Text { get { return caption; } }
    }

    /// <summary>
    /// 组
    /// </summary>
    public class Group : ButtonItem
    {

    }

    /// <summary>
    /// 工具条目
    /// </summary>
    public class Item : Group
    {
        private string name;
        private string caption;
        private string action;
        private string hint;
        private bool visible;
        private string img;
        private string tabGroups;
        private string type;


        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        public string Action
        {
            get { return action; }
            set { action = value; }
        }

        public string Hint
        {
            get { return hint; }
            set { hint = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        public string Img
        {
            get { return img; }
            set { img = value; }
        }

        public string TabGroups
        {
            get { return tabGroups; }
            set { tabGroups = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// These are read-only aliases: Text returns Caption, HintText returns Hint, ItemType
        /// returns Type and UserControlPath returns Action, so changing one of those properties
        /// changes its alias too.
        /// </summary>
        public string Text { get { return caption; } }
        public string HintText { get { return hint; } }
        public string ItemType { get { return type; } }
        public string UserControlPath { get { return action; } }
        public string Defaultdesc { get; set; }
        public System.Drawing.Image BigImage { get; set; }
    }

}
