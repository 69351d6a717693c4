/*
 * Builds the application's ribbon layout once, on first read of the MainLayout property, from
 * ToolBarConfig.xml in the current province folder. CreateRibbon fills a toolbar tree of
 * categories, pages and groups, plus the file and app buttons. Items nest recursively, so an item
 * can hold child items to any depth. Load errors are written to the console and not thrown.
 */
using System;


using System.ComponentModel;





using System.Windows.Forms;

using System.IO;


using System.Xml.Linq;


using RaldaZa.Framework.Core;


using RaldaZa.Framework.Windows;

using RaldaZa.Framework.Extension;


using DevExpress.XtraBars;

using RaldaZa.QD2013.Windows.AutoUpdate;

using RaldaZa.QD2013.Windows;

namespace RaldaZa.QD2013.QDCommon
{
public class RibbonHelper
{
private static bool IsCreated { get; set; }

private static MainLayout Main_Layout { get; set; }

public static MainLayout MainLayout
{
get
{
// IsCreated is set after CreateRibbon returns even if loading failed, so later reads return the
// same layout without re-reading the file.
if (!IsCreated)
{
CreateRibbon();
IsCreated = true;
}
return Main_Layout;
}
}

public RibbonHelper()
{
}

private static void CreateRibbon()
{
try
{
Main_Layout = new MainLayout();
string ribbon_path = Path.Combine(QdPath.GetCurrentProvincePath(), "ToolBarConfig.xml");

// If the file is missing, the layout stays empty and its ToolBar, AppButton and FileButton stay
// unset.
if (File.Exists(ribbon_path))
{
XElement _ribbon = XElementEx.Load(ribbon_path);
XElement felement = _ribbon.Element("FileCategory");
XElement gelement = _ribbon.Element("ToolBarCategory");
XElement eelement = _ribbon.Element("App");
AppButton appButton = new AppButton();
ToolBar toolBar = new ToolBar();
FileButton fileButton = new FileButton();
Main_Layout.ToolBar = toolBar;
Main_Layout.AppButton = appButton;
Main_Layout.FileButton = fileButton;

// The delegate is declared as null first so the lambda can call itself through the variable.
Action<XElement,Group> action = null;
action = (element, Group) => { 
		foreach(XElement sItem in  element.Elements("Item"))
		{
		Item item=new Item();
		item.Name = sItem.AttribAsString("Name");
		item.Caption = sItem.AttribAsString("Caption");
		item.Visible = sItem.AttribAsString("Visible").ToBoolean();
		item.Img = sItem.AttribAsString("Img");
		item.TabGroups = sItem.AttribAsString("TabGroups");
		item.Type = sItem.AttribAsString("Type");
		item.Action = sItem.AttribAsString("Action");
		item.Hint = sItem.AttribAsString("Hint");
		Group.ItemList.Add(item);
		// Each Item is passed back in as the parent, so nested Item elements become that item's
		// children.
		action.Invoke(sItem, item);
		}

};

Action<XElement,ButtonItem> action2 = null;
action2 = (element, button) => { 
		foreach(XElement sItem in  element.Elements("Item"))
		{
		Item item=new Item();
		item.Name = sItem.AttribAsString("Name");
		item.Caption = sItem.AttribAsString("Caption");
		item.Visible = sItem.AttribAsString("Visible").ToBoolean();
		
		item.Img = sItem.AttribAsString("Img");
		item.TabGroups = sItem.AttribAsString("TabGroups");
		item.Type = sItem.AttribAsString("Type");
		item.Action = sItem.AttribAsString("Action");
		item.Hint = sItem.AttribAsString("Hint");
		button.ItemList.Add(item);
		action2.Invoke(sItem, item);
		}

};

				#region 加载类别

				// The hierarchy is ToolBarCategory, then Category, then Page, then Group, then
				// Item.
				foreach (XElement sCategory in _ribbon.Element("ToolBarCategory").Elements("Category"))
				{
					Category category = new Category();
					category.Name = sCategory.AttribAsString("Name");
					toolBar.CategoryList.Add(category);

					foreach (XElement sPage in sCategory.Elements("Page"))
					{
						Page page = new Page();
						page.Name = sPage.AttribAsString("Name");
						page.Caption = sPage.AttribAsString("Caption");
						category.PageList.Add(page);

						foreach (XElement sGroup in sPage.Elements("Group"))
						{
							Group Group = new Group();
							action.Invoke(sGroup, Group);
							page.GroupList.Add(Group);
						}
					}
				}


				#endregion

				// FileCategory and App items are attached to their buttons with the same recursive
				// reader.
				action2.Invoke(felement, fileButton);

				action2.Invoke(eelement, appButton);

		}

	}
		catch (Exception ex)
		{
			// Because the exception is swallowed here, a partly built layout can still be
			// returned.
			Console.WriteLine(ex.Message);
		
		}
}
}
}
