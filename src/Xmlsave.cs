/*
 * Keeps a small XML settings file at the relative path Config/Config.xml, whose root "setting"
 * element holds a "Config" element as its second child, with entries addressed by position rather
 * than by name. Each ReadConfig and WriteConfig overload first creates the file with default
 * values if it is missing, then loads it through an XmlTextReader with XmlResolver set to null.
 * The static LanguageNum is the shared state: the parameterless ReadConfig sets it from the stored
 * language, and the parameterless WriteConfig stores it back. The write methods close the reader
 * and then save the whole document.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using System.Windows.Forms;

namespace PCContrl
{
    class Xmlsave
    {

        public static Hashtable hashtable = new Hashtable();

        /// <summary>
        /// 语言支持个数
        /// </summary>
        public static int LanguageNum =0;

        #region 写配置文件
        /// <summary>
        /// 创建配置
        /// </summary>
        public static void CreateConfig(string filename)
        {
            XmlDocument xmldoc = new XmlDocument();

            //创建类型声明节点  
            XmlNode node = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmldoc.AppendChild(node);

            XmlNode root = xmldoc.CreateElement("setting");
            xmldoc.AppendChild(root);

            // This placeholder is the first child, so Config lands at child index 1, which every
            // reader and writer depends on.
            CreateNode(xmldoc, root, "保存配置", " ");

            XmlNode configNode = xmldoc.CreateNode(XmlNodeType.Element, "Config", null);
            root.AppendChild(configNode);

            
            // The order fixes the indices used by ReadConfig(int) and WriteConfig(string, int): 0
            // is the language, 1 the mode and 2 the IP.
            CreateNode(xmldoc, configNode, "DefaultLanguage", "EN");
            CreateNode(xmldoc, configNode, "Defaultmode", "1");
            CreateNode(xmldoc, configNode, "DefaultIP", "192.168.0.0");

            try
            {
                // The Config folder must already exist for the save to succeed; any error is shown
                // in a message box and then rethrown.
                xmldoc.Save(filename);
            }

            //捕获异常  
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
        }


        /// <summary>
        /// 读取配置文件的相关信息
        /// </summary>
        /// <returns>配置文件路径</returns>
        public static string ReadConfig()
        {
            // The path is relative, so it resolves against the process's current working
            // directory.
            string filename = "Config/Config.xml";

            XmlReader xmlReader = null;

            FileInfo fileInfo = new FileInfo(filename);

            if (!fileInfo.Exists) CreateConfig(filename);

            xmlReader = new XmlTextReader(filename) { XmlResolver = null };

            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.Load(xmlReader);

                XmlNode root = xmlDoc.DocumentElement;
                // 清除数据缓存  
                hashtable.Clear();
                // Any extra node before Config, such as an XML comment, would move it off index 1,
                // and LanguageNum would then keep its previous value.
                if (root.ChildNodes[1] != null && root.ChildNodes[1].Name == "Config")
                {
                    var defaultLanguage = root.ChildNodes[1].ChildNodes[0].InnerText;
                    // For example, a stored "EN" gives 1, while "CH" or any other text gives 0.
                    if (defaultLanguage == "EN") LanguageNum = 1;
                    else LanguageNum = 0;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                xmlReader.Close();
            }
            // Returns the path, not a setting value.
            return filename;
        }

        /// <summary>
        /// 读取配置文件指定节点的信息
        /// </summary>
        /// <param name="childnodes">节点序号</param>
        /// <returns>节点值</returns>
        public static string ReadConfig(int childnodes)
        {
            string filename = "Config/Config.xml";
            string reval_str = null;
            XmlReader xmlReader = null;
            FileInfo fileInfo = new FileInfo(filename);

            if (!fileInfo.Exists) CreateConfig(filename);

           
            xmlReader = new XmlTextReader(filename) { XmlResolver = null };

            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.Load(xmlReader);

                XmlNode root = xmlDoc.DocumentElement;
                // 清除数据缓存  
                hashtable.Clear();
                if (root.ChildNodes[1] != null && root.ChildNodes[1].Name == "Config")
                {
                    reval_str = root.ChildNodes[1].ChildNodes[childnodes].InnerText;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                xmlReader.Close();
            }
            return reval_str;
        }


        /// <summary>
        /// 创建节点
        /// </summary>
        /// <param name="xmldoc">XmlDocument</param>
        /// <param name="parentnode">父节点</param>
        /// <param name="name">节点名</param>
        /// <param name="value">节点值</param>
        public static void CreateNode(XmlDocument xmldoc, XmlNode parentnode, string name, string value)
        {
            XmlNode node;

            // Creates an element with no namespace; the value is stored as its text content.
            node = xmldoc.CreateNode(XmlNodeType.Element, name, null);
            node.InnerText = value;
            parentnode.AppendChild(node);

        }


        /// <summary>
        /// 写配置文件的相关信息
        /// </summary>
        public static void WriteConfig()
        {
            string filename = "Config/Config.xml";

            XmlReader xmlReader = null;

            FileInfo fileInfo = new FileInfo(filename);

            if (!fileInfo.Exists) CreateConfig(filename);

            xmlReader = new XmlTextReader(filename) { XmlResolver = null };

            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.Load(xmlReader);

                XmlNode root = xmlDoc.DocumentElement;
                // 清除数据缓存  
                hashtable.Clear();
                // Unlike the readers, this does not check the node's name; it writes to whatever
                // node is the second child.
                if (LanguageNum == 1) root.ChildNodes[1].ChildNodes[0].InnerText = "EN";
                else root.ChildNodes[1].ChildNodes[0].InnerText = "CH";
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                xmlReader.Close();
            }
            // Saving after the finally block means the reader has already released the file before
            // it is overwritten.
            xmlDoc.Save(filename);
        }

        public static void WriteConfig(string str, int childnodes)
        {
            string filename = "Config/Config.xml";

            XmlReader xmlReader = null;

            FileInfo fileInfo = new FileInfo(filename);

            if (!fileInfo.Exists) CreateConfig(filename);

            xmlReader = new XmlTextReader(filename) { XmlResolver = null };

            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.Load(xmlReader);

                XmlNode root = xmlDoc.DocumentElement;
                // 清除数据缓存  
                hashtable.Clear();
                root.ChildNodes[1].ChildNodes[childnodes].InnerText = str;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                xmlReader.Close();
            }
            xmlDoc.Save(filename);
        }
        #endregion

    }

   
}
