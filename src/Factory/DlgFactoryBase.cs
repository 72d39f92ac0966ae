using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace IXRANEX.NX.Dialog.Factory
{
    /// <summary>
    /// 대화 상자들을 제작할 수 있는 Factory의 Base.
    /// </summary>
    public abstract class DlgFactoryBase
    {
        #region "Inner class"

        /// <summary>
        /// 대화 상자 정보에 해당하는 Assembly 객체와 XML 노드로 이루어진 정보 객체.
        /// </summary>
        protected class AssemblyInfo
        {
            /// <summary>
            /// 대화 상자에 해당하는 Assembly 객체.
            /// </summary>
            public Assembly m_asm = null;
            /// <summary>
            /// 대화 상자에 해당하는 XmlNode.
            /// </summary>
            public XmlNode m_node = null;
        }
        #endregion

        #region "Members"
        /// <summary>
        /// Static and filled only by the first factory whose load succeeds; later factories reuse it
        /// regardless of the directory they pass.
        /// </summary>
        private static XmlDocument g_domFileInfo;
        /// <summary>
        /// 어느 Dialog가 해당하는 MAP값을 가지고 있는지 캐쉬를 해두어 목록을 구축함.
        /// </summary>
        protected static Dictionary<string, string> g_dicPropertyMap;

        private string m_strDlgDirectory;

        // 키 값에 해당하는 명령어의 Assembly 정보 맵.
        // 한 번 구한 정보는 메모리에 캐쉬함.
        private Dictionary<string, AssemblyInfo> m_dicAssembly;
        #endregion

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="strDlgFileDirectory">DlgFactory 정보 파일 경로</param>
        /// <param name="strDlgDirectory">UI 경로 </param>
        protected DlgFactoryBase(string strDlgFileDirectory, string strDlgDirectory)
        {
            try
            {
                // Only the first constructor call reads files (again after a failed load), and the
                // property map is rebuilt only then.
                if (g_domFileInfo == null)
                {
                    g_domFileInfo = new XmlDocument();
                    g_dicPropertyMap = new Dictionary<string, string>();
                    XmlDocument domTemp = new XmlDocument();
                    string[] arFiles = Directory.GetFiles(strDlgFileDirectory, "*.dfpdlgx");
                    // Sorting by path fixes the merge order: the first file becomes the base
                    // document, and later files append their Dialogs children to it.
                    Array.Sort(arFiles);
                    foreach (string strFilePath in arFiles)
                    {
                        // An empty document means no file has been loaded yet.
                        if (string.IsNullOrEmpty(g_domFileInfo.InnerXml))
                        {
                            g_domFileInfo.Load(strFilePath);
                            foreach (XmlNode xnNode in g_domFileInfo.SelectNodes("/DialogInfo/Maps/Map"))
                            {
                                // Dictionary.Add throws when a class is mapped twice, across all
                                // files, and that reaches the catch below.
                                g_dicPropertyMap.Add(xnNode.Attributes.GetNamedItem("class").Value, xnNode.Attributes.GetNamedItem("dialog").Value);
                            }
                        }
                        else
                        {
                            // The same temporary document is reused; Load replaces its previous
                            // content.
                            domTemp.Load(strFilePath);
                            foreach (XmlNode xnNode in domTemp.SelectNodes("/DialogInfo/Maps/Map"))
                            {
                                g_dicPropertyMap.Add(xnNode.Attributes.GetNamedItem("class").Value, xnNode.Attributes.GetNamedItem("dialog").Value);
                            }
                            XmlNode xnDialogInfo = g_domFileInfo.SelectSingleNode("/DialogInfo/Dialogs");
                            // Every later file must contain /DialogInfo/Dialogs, or the null node
                            // throws here.
                            xnDialogInfo.InnerXml += domTemp.SelectSingleNode("/DialogInfo/Dialogs").InnerXml;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // A failed load leaves nothing behind, so the next factory reads the files again.
                g_domFileInfo = null;
                // Rethrown after the message box so the caller still sees the failure.
                throw;
            }
            m_dicAssembly = new Dictionary<string, AssemblyInfo>();

            m_strDlgDirectory = strDlgDirectory;
        }

        #region "Methods"

        /// <summary>
        /// 명령어로부터 Assembly 객체와 XmlNode를 구성.
        /// </summary>
        /// <param name="strCommand">Full-name of target Dialog.</param>
        /// <returns>Assembly object and its XmlNode.<see cref="DlgFactoryBase.AssemblyInfo"/>.</returns>
        protected AssemblyInfo GetAssemblyNameFromCommand(string strCommand)
        {
            try
            {
                // Cache per factory instance, keyed by command; only successful lookups are added.
                return m_dicAssembly[strCommand];
            }
            catch (KeyNotFoundException)
            {
                try
                {
                    AssemblyInfo ai = new AssemblyInfo();
                    XmlNode xnDialogInfo = g_domFileInfo.SelectSingleNode("/DialogInfo/Dialogs");
                    // The command is evaluated as an XPath relative to Dialogs, so it selects the
                    // child element with that exact name.
                    XmlNode xnDialog = xnDialogInfo.SelectSingleNode(strCommand);
                    XmlAttributeCollection xacAttrs = xnDialog.Attributes;
                    // Only the file name without extension is used, so "Foo.Dialogs.dll" loads
                    // "Foo.Dialogs" by name and any directory in the attribute is dropped.
                    ai.m_asm = Assembly.Load(Path.GetFileNameWithoutExtension(xacAttrs.GetNamedItem("assembly").Value));
                    ai.m_node = xnDialog;

                    Trace.WriteLine("Node " + ai.m_node.InnerXml + " selected.");

                    m_dicAssembly.Add(strCommand, ai);
                    return ai;
                }
                catch (XmlException)
                {
                    // Only XmlException maps to null; a missing node or a failed assembly load
                    // throws to the caller.
                    return null;
                }
            }
        }

        /// <summary>
        /// Assembly 정보로부터 Type 정보를 구한다.
        /// 
        /// </summary>
        /// <param name="strCommand"></param>
        /// <param name="assem"></param>
        /// <returns></returns>
        protected Type GetTypeInfo(string strCommand, AssemblyInfo assem)
        {
            // The command doubles as the full type name, so the XML element name must match the
            // type's full name; GetType returns null when it does not.
            return assem.m_asm.GetType(strCommand);
        }

        /// <summary>
        /// 명령어로부터 Type 정보를 구한다.
        /// </summary>
        /// <returns></returns>
        protected Type GetTypeInfo(string strCommand)
        {
            Trace.WriteLine("Find assembly information for dialog " + strCommand);

            AssemblyInfo ai = GetAssemblyNameFromCommand(strCommand);

            Trace.WriteLine("Find type information for dialog " + strCommand);

            return GetTypeInfo(strCommand, ai);
        }


        /// <summary>
        /// 해당 Type의 Geometry에서 사용중이는지 여부 판단 
        /// </summary>
        /// <param name="strTypeName">Class 이름</param>
        /// <returns>성공여부</returns>
        public bool IsUseDialog(string strTypeName)
        {
            string strDialogName = string.Empty;
            if (g_dicPropertyMap.ContainsKey(strTypeName))
            {
                strDialogName = g_dicPropertyMap[strTypeName];
            }
            // True only when the class is mapped to a non-empty dialog name.
            return !string.IsNullOrEmpty(strDialogName);
        }

        #endregion
    }
}
