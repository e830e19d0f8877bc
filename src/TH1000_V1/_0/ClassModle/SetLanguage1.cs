/*
 * Switches the current thread's UI culture to a named language, then re-applies a form's localized
 * resources to the form, its child controls and nested menu items. The culture must be set first
 * because ApplyResources reads resources for the current UI culture; the AppLang overloads then
 * recurse through controls and menu drop-downs, keyed by each object's Name.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

namespace TH1000_V1._0.ClassModle
{
    public class SetLanguage1
    {
        public static void SetLang(string lang, Form form, Type type)
        {
            // An unknown culture name throws here, before the thread's culture is changed.
            CultureInfo ll = new CultureInfo(lang);
            Thread.CurrentThread.CurrentUICulture = ll;
            if (form != null)
            {
                ComponentResourceManager resources = new ComponentResourceManager(type);
                // The key "$this" holds the form's own properties.
                resources.ApplyResources(form, "$this");
                AppLang(form, resources);
            }
        }
    public static void AppLang(Control control, ComponentResourceManager resource)
    {
        if (control is MenuStrip)
        {
            MenuStrip menuStrip = control as MenuStrip;//菜单
            // Only ToolStripMenuItem entries are walked; separators and other item types fail the
            // as-cast and are skipped.
            foreach (object obj in menuStrip.Items)
            {
                ToolStripMenuItem toolstripitem = obj as ToolStripMenuItem;
                if (toolstripitem != null)
                {
                    AppLang(toolstripitem, resource);
                }

            }
        }

        foreach (Control subControl in control.Controls)
        {
            resource.ApplyResources(subControl, subControl.Name);

            AppLang(subControl, resource);

        }
    }

    public static void AppLang(ToolStripMenuItem toolstripitem, ComponentResourceManager resource)
    {
        resource.ApplyResources(toolstripitem, toolstripitem.Name);
        foreach (object obj in toolstripitem.DropDownItems)
        {
            ToolStripMenuItem item1 = obj as ToolStripMenuItem;
            if (item1 != null)
            {
                AppLang(item1, resource);
            }
        }
    }
}
}
