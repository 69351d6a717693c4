/*
 * Builds a ribbon layout model from an XML file on the first read of MainLayout and keeps it in
 * static fields for later reads. Load reads layout.xml under the current province path and
 * attaches an empty toolbar, app button and file button to a new MainLayout. It then fills the
 * toolbar with categories, pages and groups from the ribbon element, and fills the two buttons
 * from their own elements. Two self-calling delegates turn nested Item elements into a tree of
 * items of any depth. Any exception is written to the console, and whatever was built so far is
 * kept.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Property;
using System;
using System.IO;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 功能区设置帮助类
    /// </summary>
    public class RibbonHelper
    {
        /// <summary>
        /// Set once the first Load call returns, so later reads of MainLayout reuse the cached
        /// result instead of reading the file again.
        /// </summary>
        private static bool load = false;
        private static MainLayout mainLayout;

        /// <summary>
        /// 功能区
        /// </summary>
        public static MainLayout MainLayout
        {
            get
            {
                if (load == false)
                {
                    Load();
                    // Load catches its own exceptions, so this is always reached, and a missing or
                    // broken file is not read again.
                    load = true;
                }

                return mainLayout;
            }
        }

        private static void Load()
        {
            try
            {

                // Created before the file check, so a missing file still yields a non-null
                // MainLayout, but its ToolBar, AppButton and FileButton are not assigned here.
                mainLayout = new MainLayout();

                //加载功能区设置文件
                string currPath = QdPath.GetCurrentProvincePath();
                string ribbonPath = Path.Combine(currPath, "System/Form/layout.xml");
                if (File.Exists(ribbonPath))
                {
                    XElement doc = XElementEx.Load(ribbonPath);

                    // If any of these elements is absent, Element returns null, and the later
                    // Elements call on it throws and ends in the catch below.
                    XElement appButton = doc.Element(XmlConstant.D4);
                    XElement ribbon = doc.Element(XmlConstant.D5);
                    XElement fileButton = doc.Element(XmlConstant.D16);

                    AppButton appButtonItem = new AppButton();
                    ToolBar toolBarItem = new ToolBar();
                    FileButton fileButtonItem = new FileButton();

                    #region Bind

                    // The parts are attached before they are filled, and later steps add to them
                    // through these references, so a failure part way leaves the layout partly
                    // populated.
                    mainLayout.ToolBar = toolBarItem;
                    mainLayout.AppButton = appButtonItem;
                    mainLayout.FileButton = fileButtonItem;

                    // Declared as null first so the anonymous method can call itself through the
                    // variable. Each Item element becomes an Item added to the given group, and
                    // then its own Item children are read into it. Passing the Item as the Group
                    // argument means an Item is accepted where a Group is. For example, Group >
                    // Item A > Item B gives the group [A] and A.ItemList [B].
                    Action<XElement, Group> action = null;
                    action = delegate (XElement element, Group Group)
                    {
                        foreach (XElement item in element.Elements("Item"))
                        {
                            Item button = new Item();
                            button.Name = item.AttribAsString("Name");
                            button.Caption = item.AttribAsString("Caption");
                            button.Action = item.AttribAsString("Action");
                            button.Hint = item.AttribAsString("Hint");
                            // Visible is the inverse of the IsHidden attribute.
                            button.Visible = !item.AttribAsString("IsHidden").ToBoolean();
                            button.Img = item.AttribAsString("Img");
                            button.TabGroups = item.AttribAsString("TabGroups");
                            button.Type = item.AttribAsString("Type");
                            Group.ItemList.Add(button);

                            action(item, button);
                        }
                    };

                    Action<XElement, ButtonItem> action2 = null;
                    // Works the same as action, but the parent is a ButtonItem; it is used for the
                    // app and file button menus.
                    action2 = delegate (XElement element, ButtonItem button)
                    {
                        foreach (XElement item in element.Elements("Item"))
                        {
                            Item button2 = new Item();
                            button2.Name = item.AttribAsString("Name");
                            button2.Caption = item.AttribAsString("Caption");
                            button2.Action = item.AttribAsString("Action");
                            button2.Hint = item.AttribAsString("Hint");
                            button2.Visible = !item.AttribAsString("IsHidden").ToBoolean();
                            button2.Img = item.AttribAsString("Img");
                            button2.TabGroups = item.AttribAsString("TabGroups");
                            button2.Type = item.AttribAsString("Type");
                            button.ItemList.Add(button2);

                            action2(item, button2);
                        }
                    };

                    // Only Page elements directly under the ribbon element are read, each as a
                    // category. Their Page children become pages, and those pages' Group children
                    // become groups; other elements are ignored.
                    foreach (XElement category in ribbon.Elements("Page"))
                    {
                        Category Category = new Category();
                        Category.Name = category.AttribAsString("Name");
                        mainLayout.ToolBar.CategoryList.Add(Category);
                        foreach (XElement pages in category.Elements("Page"))
                        {
                            Page page = new Page();
                            page.Name = pages.AttribAsString("Name");
                            page.Caption = pages.AttribAsString("Caption");
                            Category.PageList.Add(page);

                            foreach (XElement element in pages.Elements("Group"))
                            {
                                Group Group = new Group();
                                action(element, Group);
                                page.GroupList.Add(Group);
                            }

                        }

                    }
                    // These run after the ribbon, so a missing app or file button element still
                    // leaves the toolbar filled.
                    action2(appButton, appButtonItem);
                    action2(fileButton, fileButtonItem);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // The error is only printed, and MainLayout still returns whatever was built.
                Console.WriteLine(ex.Message);
            }
        }

    }
}
