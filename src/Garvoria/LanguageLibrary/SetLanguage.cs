using System;
using System.Threading;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using TEMPerV1._0.ClassModle;

namespace Garvoria.LanguageLibrary
{
    public class SetLanguage
    {

        /// <summary>
        /// 设置语言
        /// </summary>
        /// <param name="lang">语言</param>
        /// <param name="form">语言对象</param>
        /// <param name="frmtype">窗体类型</param>
        public static void SetLang(string lang, Form form, Type frmtype)
        {

            // The UI culture is switched first, so the resource manager below picks up resources
            // for the new language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
            if (form != null)
            {
                TemperEntity temper=new TemperEntity();
                temper.LanguageType = lang;
                // Resources are looked up by form type, and each control by its Name, so a renamed
                // control keeps its old text.
                ComponentResourceManager resources = new ComponentResourceManager(frmtype);
                resources.ApplyResources(form, "$this");
                AppLang(form, resources);
                // Column headers are not controls: they are found as the form's fields, by field name.
                foreach (FieldInfo field in frmtype.GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                {
                    if (field.FieldType == typeof(ColumnHeader))
                    {
                        resources.ApplyResources(field.GetValue(form), field.Name);
                    }
                }
            }
        }

        private static void AppLang(Control control, ComponentResourceManager resources)
        {
            
            if (control is MenuStrip)
            {
                resources.ApplyResources(control, control.Name);
                MenuStrip menuStrip = (MenuStrip)(control);
                if (menuStrip.Items.Count > 0)
                {
                    // Items other than menu items, such as separators or text boxes, come as null
                    // and are skipped.
                    foreach (ToolStripItem item in menuStrip.Items)
                    {
                        AppLang(item as ToolStripMenuItem, resources);
                    }
                }
            }

            // Child controls are handled recursively, so controls nested in panels and group boxes
            // are translated too.
            foreach (Control c in control.Controls)
            {
                resources.ApplyResources(c, c.Name);
                AppLang(c, resources);
            }
        }

        private static void AppLang(ToolStripMenuItem item, ComponentResourceManager resources)
        {
            if (item != null)
            {
                resources.ApplyResources(item, item.Name);
                ToolStripMenuItem menuStrip = item;
                if (menuStrip.DropDownItems.Count > 0)
                {
                    // Sub-items are taken the same way, so a separator inside a drop-down is skipped
                    // too.
                    foreach (ToolStripItem saubitem in menuStrip.DropDownItems)
                    {
                        AppLang(saubitem as ToolStripMenuItem, resources);
                    }
                }
            }
        }
    }
}
