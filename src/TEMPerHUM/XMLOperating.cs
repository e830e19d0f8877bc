/*
 * Keeps a remark name per device in an XML file of UserInfo elements matched by their MAC
 * attribute. CreateXML writes a file with only a declaration and an empty Users root; the other
 * two methods read the file at the static xmlpath, which must be set first. Loading copies the
 * first match's remark into the user; saving updates that element or appends one, then reports the
 * result in a message box.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using TestCommon;
using ServerTestModel;
using TH1000_V1._0.Properties;

namespace TEMPerHUM
{
    public class XMLOperating
    {
        /// <summary>
        /// Shared path for the load and save methods; CreateXML uses its own argument and leaves
        /// this field as it is.
        /// </summary>
        public static string xmlpath;
        //添加一个 XML 文档的处理指令：
        public static void CreateXML(string xmlpath)
        {

            //创建XML DOM对象
            XmlDocument Doc = new XmlDocument();

            //创建一个XML的声明
            XmlProcessingInstruction instruction = Doc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"gb2312\"");
            //加载节点
            Doc.AppendChild(instruction);

            //创建一个新的节点     
            XmlElement xns = Doc.CreateElement("Users");
            //将节点加入到DOM对象中
            Doc.AppendChild(xns);
            
            //保存XML文档
            Doc.Save(xmlpath);

        }
         //加载XML
        public static void LoadXMLByUser(User user)
        {

            XmlDocument xd = new XmlDocument();
            // With no resolver, external resources the file refers to, such as a DTD, are not
            // fetched while loading.
            xd.XmlResolver = null;
            
            xd.Load(xmlpath);
            //获取用户节点
            XmlNodeList node = xd.GetElementsByTagName("UserInfo");
            XmlElement xDoc = xd.DocumentElement;
            //遍历子节点
            if (node.Count > 0)
            {
                bool bFind = false;
                foreach (XmlNode xNode in node)
                {
                    // Each UserInfo element must carry MAC and RemarksName attributes; a missing
                    // one makes this throw, and this method catches nothing.
                    string mac = xNode.Attributes["MAC"].Value;

                    if (mac.Equals(user.Mac))
                    {
                        string name = xNode.Attributes["RemarksName"].Value;
                        user.RemarksName = name;
                        bFind = true;
                        break;
                    }
                }
                // When nothing matched, the remark is cleared, just as when the file holds no
                // UserInfo elements at all.
                if (!bFind)
                {
                    user.RemarksName = null;
                }
            }
            else
            {
                user.RemarksName = null;
            }

        }
        //添加属性
        public static void SetUserRemark(User user)
        {
            try
            {
                XmlDocument xd = new XmlDocument();
                xd.XmlResolver = null;
                //加载XML
                xd.Load(xmlpath);
                //获取用户节点
                XmlNodeList node = xd.GetElementsByTagName("UserInfo");
                XmlElement xDoc = xd.DocumentElement;
                
                //遍历子节点
                bool bFind = false;
                foreach (XmlNode item in node)
                {
                    string mac = item.Attributes["MAC"].Value;
                    // A null Mac throws here and ends in the catch below as a failure message.
                    if (user.Mac.Equals(mac))
                    {
                        item.Attributes["RemarksName"].Value = user.RemarksName;
                        bFind = true;
                        break;
                    }


                }
                if (!bFind)
                {
                    XmlElement xe = xd.CreateElement("UserInfo");
                    xe.SetAttribute("MAC", user.Mac);
                    // A new entry with no remark takes FullName instead, and that value is also
                    // written back to the user.
                    if (user.RemarksName == null)
                    {
                        user.RemarksName = user.FullName;
                    }
                    xe.SetAttribute("RemarksName", user.RemarksName);
                    xDoc.AppendChild(xe);
                }
                //保存文件
                xd.Save(xmlpath);

                if (Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("修改成功!");
                }
                else
                {
                    MessageBox.Show("Modified successfully!");
                }
            }
            catch (Exception )
            {
                // Any error, from loading, a missing attribute or saving, lands here; it is not
                // rethrown, and if it came before Save the file is left unchanged.
                if (Settings.Default.Language == "简体中文")
                {
                    MessageBox.Show("修改失败！");
                }
                else
                {
                    MessageBox.Show("Modification fails!");
                }
            }


        }
    }
}
