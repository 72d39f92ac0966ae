using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace IXRANEX.NX.Dialog.Factory
{
    /// <summary>
    /// 프로퍼티 대화 상자 Factory.
    /// </summary>
    public class PropertyDlgFactory : DlgFactoryBase, IDlgFactory
    {
        #region IDlgFactory Members

        /// <summary>
        /// 프로퍼티 대화 상자 팩토리 생성자
        /// </summary>
        /// <param name="strDlgFileDirectory">생성할 프로퍼티 대화 상자 정보(.dfpdlgx)의 경로</param>
        /// <param name="strDlgDirectory">사용하는 프로퍼티 대화 상자의 경로</param>
        public PropertyDlgFactory(string strDlgFileDirectory, string strDlgDirectory) : base(strDlgFileDirectory, strDlgDirectory) { }

        /// <summary>
        /// 대화 상자 객체를 입력 받아 해당 대화 상자를 생성합니다.
        /// </summary>
        /// <param name="strType">프로퍼티 Class</param>
        /// <param name="formOwner">공유 폼</param>
        /// <returns>결과 대화 상자.</returns>
        public Form GetObject( string strType, Form formOwner )
        {
            // Unmapped property classes return null before any assembly is loaded.
            if (g_dicPropertyMap.ContainsKey(strType) == false)
            {
                return null;
            }
            
            string strDialogName = g_dicPropertyMap[strType];
            // Any exception while loading, constructing or initializing yields null instead of
            // propagating.
            try
            {
                AssemblyInfo ai = GetAssemblyNameFromCommand(strDialogName);

                Type typeObject = GetTypeInfo(strDialogName, ai);

                Trace.WriteLine("Get constructor for dialog " + strDialogName);

                // The parameterless constructor, if the type has one, is tried first; an NXFormBase
                // result is initialized with the node's inner XML.
                ConstructorInfo construct = typeObject.GetConstructor(Type.EmptyTypes);

                Trace.WriteLine("Construct dialog " + strDialogName);
           
                object objDialog = construct?.Invoke(new object[0]);
                NXFormBase form_geo = objDialog as NXFormBase;
                if (form_geo != null)
                {
                    Trace.WriteLine("Dialog " + strDialogName + " constructed.");

                    Trace.WriteLine("Initializing " + strDialogName + " with " + ai.m_node.InnerXml);

                    return form_geo.Initialize( ai.m_node.InnerXml ) ? form_geo : null;
                }

                // Fallback for types that are not NXFormBase: the instance built above is disposed and
                // another is built through a constructor taking the node XML.
                (objDialog as IDisposable)?.Dispose();
                object[] arArgs = new object[1];
                Type[] arArgTypes = new Type[1];
                arArgs[0] = ai.m_node.InnerXml;
                // arArgTypes[0] is string, so the type needs a constructor with exactly one string
                // parameter.
                arArgTypes[0] = arArgs[0].GetType();

                Trace.WriteLine("Get constructor for dialog " + strDialogName);

                ConstructorInfo construct2 = typeObject.GetConstructor(arArgTypes);

                Trace.WriteLine("Construct dialog " + strDialogName);

                return construct2.Invoke(arArgs) as Form;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// MultiDialogInfo를 이용하여 NXPMultiDialog를 생성
        /// </summary>
        /// <param name="arInfo">MultiDialogInfo 배열</param>
        /// <param name="formOwner">소유 폼</param>
        /// <returns>결과 대화 상자.</returns>
        public Form GetObjectWithMultiDialog(MultiDialogInfo[] arInfo, Form formOwner)
        {
            // The multi-page dialog must be described in the dialog info under this full type
            // name.
            string strDialogName = "IXRANEX.NX.Dialog.NXPMultiDialog";
            try
            {
                AssemblyInfo ai = GetAssemblyNameFromCommand(strDialogName);

                Type typeObject = GetTypeInfo(strDialogName, ai);

                Trace.WriteLine("Get constructor for dialog " + strDialogName);

                ConstructorInfo construct = typeObject.GetConstructor(Type.EmptyTypes);

                Trace.WriteLine("Construct dialog " + strDialogName);
                
                NXFormBase form_geo = construct.Invoke(new object[0]) as NXFormBase;
                XmlDocument doc = new XmlDocument();
                string strFinalXML = string.Empty;

                foreach (MultiDialogInfo dialogInfo in arInfo)
                {
                    // An unmapped TypeFullName throws here and the whole call returns null,
                    // whereas a child with no AssemblyInfo is only skipped.
                    string strCommandChild = PropertyDlgFactory.g_dicPropertyMap[dialogInfo.TypeFullName];
                    AssemblyInfo aiChild = GetAssemblyNameFromCommand(strCommandChild);

                    if (aiChild == null)
                    {
                        continue;
                    }
                    // LoadXml replaces the previous child's content in the reused document.
                    doc.LoadXml(aiChild.m_node.InnerXml);
                    // Absolute path: only Page elements directly under a root PageInfo are
                    // collected.
                    XmlNodeList nodeList = doc.DocumentElement.SelectNodes("/PageInfo/Page");
                    // Each child gets its own wrapper. Children with 2 and 1 pages give
                    // "<PageInfo>PP</PageInfo><PageInfo>P</PageInfo>", and a child with no pages
                    // still adds an empty wrapper.
                    strFinalXML += "<PageInfo>";
                    foreach (XmlNode xnChild in nodeList)
                    {
                        strFinalXML += xnChild.OuterXml;
                    }
                    strFinalXML += "</PageInfo>";
                }

                if (form_geo != null)
                {
                    XmlDocument MultiDocument = new XmlDocument();
                    MultiDocument.LoadXml(ai.m_node.InnerXml);
                    // The multi dialog's own XML must have PageInfo as its root; its content is
                    // fully replaced by the nested per-child wrappers.
                    MultiDocument.DocumentElement.SelectSingleNode("/PageInfo").InnerXml = strFinalXML;

                    Trace.WriteLine("Dialog " + strDialogName + " constructed.");

                    Trace.WriteLine("Initializing " + strDialogName + " with " + MultiDocument.InnerXml);

                    return form_geo.Initialize(MultiDocument.InnerXml) ? form_geo : null;
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
