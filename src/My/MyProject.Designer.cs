using System.ComponentModel;
using System.Diagnostics;

namespace FreeMmr.My
{
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    [global::System.CodeDom.Compiler.GeneratedCode("MyTemplate", "8.0.0.0")]
    internal static class MyProject
    {
        private static MyApplication m_AppObject;
        private static MyComputer m_ComputerObject;
        private static MyForms m_MyFormsObject;

        internal static MyApplication Application
        {
            [DebuggerHiddenAttribute()]
            get
            {
                if (m_AppObject == null)
                    m_AppObject = new MyApplication();
                return m_AppObject;
            }
        }

        internal static MyComputer Computer
        {
            [DebuggerHiddenAttribute()]
            get
            {
                if (m_ComputerObject == null)
                    m_ComputerObject = new MyComputer();
                return m_ComputerObject;
            }
        }

        internal static MyForms Forms
        {
            [DebuggerHiddenAttribute()]
            get
            {
                if (m_MyFormsObject == null)
                    m_MyFormsObject = new MyForms();
                return m_MyFormsObject;
            }
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        internal sealed class MyForms
        {
            private global::FreeMmr.frmMain m_frmMain;

            public global::FreeMmr.frmMain frmMain
            {
                [DebuggerHiddenAttribute()]
                get
                {
                    if (m_frmMain == null || m_frmMain.IsDisposed)
                        m_frmMain = new global::FreeMmr.frmMain();
                    return m_frmMain;
                }
            }
        }
    }
}
