using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic.CompilerServices;

namespace FreeMmr.My
{
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    [global::System.CodeDom.Compiler.GeneratedCode("MyTemplate", "8.0.0.0")]
    internal class MyComputer : global::Microsoft.VisualBasic.Devices.Computer
    {
        [DebuggerHiddenAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public MyComputer() : base()
        {
        }
    }
}
